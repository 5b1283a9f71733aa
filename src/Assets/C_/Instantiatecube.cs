/*
 * Spawns a copy of the cube prefab at the newspawn object's position right away and then
 * repeatedly.
 */
using UnityEngine;

public class Instantiatecube : MonoBehaviour {
    public GameObject cube;

    public GameObject newspawn;

    bool obstacle;

    bool delay;

    int range;

    void Awake()
    {
        delay = false;

        // The repeat interval is computed once here from the current frame time, so later frame
        // rate changes don't alter it.
        InvokeRepeating("Start1", 0f, 6 * Time.deltaTime);
    }

    void Start1()
    {
        range = Random.Range(0, 6);

        Instantiate(cube, newspawn.transform.position, Quaternion.identity);
    }
}
