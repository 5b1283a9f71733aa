/*
 * Plays entry and exit clips on this object's Animator when its trigger meets colliders tagged
 * startchange or change. The arrow flag picks the arrow clip pair instead of the box pair.
 */
using UnityEngine;

public class animpattern : MonoBehaviour {
    Animator anim;

	
    public bool arrow;

    void Start()
    {
        // anim must be cached before any trigger, so this object needs an Animator.
        anim = GetComponent<Animator>();
    }
    void Update () {
	
	}


	void OnTriggerEnter2D(Collider2D col) {

        if (arrow == false)
        {
            if (col.gameObject.tag == "startchange")
            {
                anim.Play("boxanime");
            }

            if (col.gameObject.tag == "change")
            {
                anim.Play("boxanimeout");
            }
        }
        else if(arrow == true)
        {
            if (col.gameObject.tag == "startchange")
            {
                anim.Play("arrowin");
            }

            if (col.gameObject.tag == "change")
            {
                anim.Play("arrowout");
            }
        }
    }
}
