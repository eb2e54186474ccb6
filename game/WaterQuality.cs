/// <summary>
/// Water quality levels, valued from Low as 0 up to High as 2.
/// </summary>
public enum WaterQuality {
	High = 2,
	Medium = 1,
	Low = 0,
}
