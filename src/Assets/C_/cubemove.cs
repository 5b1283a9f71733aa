/*
 * Slides this object left and destroys it when it hits a firstpos or destroy trigger.
 */
using UnityEngine;

public class cubemove : MonoBehaviour {

    Vector3 temp;
    // Use this for initialization
    void Start () {
        temp = this.transform.position;
        
    }
	
	// Update is called once per frame
	void Update () {

        // Speed is 10 units per second, scaled by the smoothed frame time.
        this.transform.Translate(Vector3.left * 10.0f * Time.smoothDeltaTime);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "firstpos")
        {
            Destroy(this.gameObject);
        }

        if (col.gameObject.tag == "destroy")
        {
            Destroy(this.gameObject);
        }

        if (col.gameObject.tag == "change")
        {
        }

    }

}
