/*
 * Pauses the game at scene start and resumes it, removing itself, when tapped.
 */
using UnityEngine;

public class tapstart : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Time.timeScale = 0;
	}
	
	void OnMouseUp()
    {
        Time.timeScale = 1;

        Destroy(this.gameObject);
    }
}
