/// <summary>
/// Four integer slots, named one through four, grouping vertex indices.
/// </summary>
public struct UIVertexIndex
{
	public int one;
	public int two;
	public int three;
	public int four;
}
