// Stand-in for UnityEngine.Application: quitting and opening a URL are printed; Quit ends the
// frame loop.
namespace UnityEngine
{
	public static class Application
	{
		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL: " + url);
		}
	}
}
