// Replacement of the standard water package's WaterBase: a plain renderer stand-in (see WaterTileListener).
public class WaterBase : WaterTileListener { }
