/*
 * Data holder pairing a Transform with a path string and a TransformAttribute.
 */
namespace game.skeleton{
	public class Node
	{
		public UnityEngine.Transform transform;
		public string path;
		public TransformAttribute attribute;
	}
}
