using UnityEngine;
using System.Collections;

public class obstacles : MonoBehaviour {

    public GameObject[] spawn;

    bool yes;

    public bool levelup;
    int i;

    void Start()
    {
        yes = true;
    }

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "startchange" && yes == true)
        {
            i = Random.Range(0, 2);

            spawn[i].SetActive(true);

            yes = false;

            StartCoroutine(act());
        }

    }

     IEnumerator act()
    {
        yield return new WaitForSeconds(1f);
        yes = true;

    }
}
