using UnityEngine;

public class Blackcubemove : MonoBehaviour {
    public static float speed;

	// Update is called once per frame
	void Update () {

        this.transform.Translate(Vector3.left * speed * Time.smoothDeltaTime);
    }
}
