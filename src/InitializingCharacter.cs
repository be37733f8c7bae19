using UnityEngine;

/// <summary>
/// Only holds an inspector reference; Start and Update do nothing.
/// </summary>
public class InitializingCharacter : MonoBehaviour {
	public Character character;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
