// Stand-in for UnityEngine.Texture: a named image of a size, with no pixels.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}
}
