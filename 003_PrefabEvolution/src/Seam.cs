/*
 * Groups one seam's matched vertex pairs, whose normals MergeSeam blends.
 */
using System.Collections.Generic;

public class Seam {
	public List<SeamVertexPair> vertexPairs;
}
