using UnityEngine;

/// <summary>
/// All of its behaviour comes from Singleton, and it persists only if isPersistant is set.
/// </summary>
public class audio : Singleton<audio> {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
