/*
 * Schedules removal of this object: 0.8 seconds for smoke, 0.03 seconds for flip.
 */
using UnityEngine;

public class destroy : MonoBehaviour {

    public bool smoke, flip; 
	
    void Start()
    {
    }
	void Update () {
        if(smoke == true)
        {
            Destroy(this.gameObject, 0.8f);
        }

        if(flip == true)
        {
            Destroy (this.gameObject, 0.03f);
    }
	}
}
