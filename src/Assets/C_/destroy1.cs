/*
 * Requests this object's destruction with a four-second delay from every Update.
 */
using UnityEngine;

public class destroy1 : MonoBehaviour {

	void Start () {
	
	}
	void Update () {
        Destroy(this.gameObject, 4.0f);
    }
}
