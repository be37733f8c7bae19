using UnityEngine;

/// <summary>
/// All behaviour comes from BasePanel. Start and Update are empty.
/// </summary>
public class GermsPanel : BasePanel
{
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}
}
