using UnityEngine;

public class newmove : MonoBehaviour {
    public float scrollSpeed;
    public float tileSizeZ;

    private Vector3 startPosition;

    // Use this for initialization
    void Start () {
        startPosition = transform.position;
       
    }
	
	// Update is called once per frame
	void Update () {

        // Repeat keeps the offset in [0, tileSizeZ), so the object slides left and jumps back.
        // Example: speed 2, tile 10, 6 s gives 2.
        float newPosition = Mathf.Repeat(Time.time * scrollSpeed, tileSizeZ);
        transform.position = startPosition + (Vector3.left * newPosition);

       
    }
}
