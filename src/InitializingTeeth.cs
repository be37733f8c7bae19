using UnityEngine;

/// <summary>
/// Only holds the inspector teeth array; Start and Update do nothing.
/// </summary>
public class InitializingTeeth : MonoBehaviour {

	public Teeth[] teeth;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
