// Stand-in for UnityEngine.WWW: only its URL encoding, spaces as '+'.
namespace UnityEngine
{
	public class WWW
	{
		public static string EscapeURL (string s)
		{
			return System.Web.HttpUtility.UrlEncode (s);
		}
	}
}
