// Stand-in for UnityEngine.KeyCode: Escape is the Android back key.
namespace UnityEngine
{
	public enum KeyCode { Escape }
}
