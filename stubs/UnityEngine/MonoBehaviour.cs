// Stand-in for UnityEngine.MonoBehaviour: the base of every script, with Invoke on scaled time.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, methodName, time, 0f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke ()
		{
			Engine.Cancel (this, null);
		}

		public void CancelInvoke (string methodName)
		{
			Engine.Cancel (this, methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}
}
