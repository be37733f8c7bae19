// Stand-in for UnityEngine.Resources: reads the PNG files under Resources/ beside the program, a
// texture's size from the file's header.
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load (string path)
		{
			string file = Path.Combine (System.AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists (file))
				return null;
			byte[] png = File.ReadAllBytes (file);
			return new Texture {
				name = Path.GetFileName (path),
				width = BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16)),
				height = BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (20))
			};
		}

		public static T Load<T> (string path) where T : Object
		{
			return Load (path) as T;
		}
	}
}
