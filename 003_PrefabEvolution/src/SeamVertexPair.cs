/// <summary>
/// Two vertex indices in the combined mesh that MergeSeam gives an equal normal.
/// </summary>
public class SeamVertexPair {
	public int vertexIndex1;
	public int vertexIndex2;
}
