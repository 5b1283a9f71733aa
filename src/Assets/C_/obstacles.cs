/*
 * On a startchange trigger, activates a random one of the first two spawn objects. Further
 * startchange hits are then ignored for one second.
 */
using UnityEngine;
using System.Collections;

public class obstacles : MonoBehaviour {

    public GameObject[] spawn;

    bool ready;

    public bool levelup;
    int i;

    void Start()
    {
        ready = true;
    }

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "startchange" && ready == true)
        {
            // Integer Range(0, 2) returns only 0 or 1, so spawn needs at least two entries.
            i = Random.Range(0, 2);

            spawn[i].SetActive(true);

            ready = false;

            StartCoroutine(act());
        }

    }

     IEnumerator act()
    {
        yield return new WaitForSeconds(1f);
        ready = true;

    }
}
