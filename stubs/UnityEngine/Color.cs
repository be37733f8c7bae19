// Stand-in for UnityEngine.Color.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }

		public static Color grey { get { return new Color (0.5f, 0.5f, 0.5f, 1f); } }

		public override string ToString ()
		{
			// Unity prints each channel with three decimals; this stub does not round.
			return string.Format ("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}
}
