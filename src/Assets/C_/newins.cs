/*
 * Every frame, counts the objects tagged cubes and spawns cubeobj here while fewer than two exist.
 */
using UnityEngine;

public class newins : MonoBehaviour {
    public GameObject[] cube;

    public GameObject cubeobj;

	void Start () {
	
	}
	void Update () {
        cube = GameObject.FindGameObjectsWithTag("cubes");

        if (cube.Length < 2)
        {
            Instantiate(cubeobj, this.transform.position, Quaternion.identity);

            
        }

       
            
    }
}
