/// <summary>
/// The status of a detection
/// </summary>

public enum SwipeDetectionStatus {
	Waiting, Failed, Done
};

/// <summary>
/// The allowed directions of a swipe gesture
/// </summary>

[System.Flags]
public enum SwipeDirection {
	/// <summary>
	/// Each direction is its own bit, so they combine with |.
	/// </summary>
	Left = 0x1,
	Right = 0x2,
	Up = 0x4,
	Down = 0x10,
	Horizontal = Left | Right,
	Vertical = Up | Down,
	All = Horizontal | Vertical
};
