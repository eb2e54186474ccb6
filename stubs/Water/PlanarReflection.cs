// Replacement of the standard water package's PlanarReflection: a plain renderer stand-in (see WaterTileListener).
public class PlanarReflection : WaterTileListener { }
