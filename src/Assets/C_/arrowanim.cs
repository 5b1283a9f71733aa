using UnityEngine;

public class arrowanim : MonoBehaviour {

	// Update is called once per frame
	void Update () {

        // This forces a fixed 180° z rotation every frame, overriding any other rotation.
        this.transform.rotation = Quaternion.Euler(Vector3.zero + (Vector3.right * 0) + (Vector3.up * 0) + (Vector3.forward * 180));

    }
}
