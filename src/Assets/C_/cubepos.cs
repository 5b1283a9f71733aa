using UnityEngine;

public class cubepos : MonoBehaviour {

    public GameObject lastpos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "firstpos")
        {
            // Reaching "firstpos" moves this object back to lastpos so it can be reused.
            this.transform.position = lastpos.transform.position;
        }
    }
}
