/*
 * Holds the static move flag that other scripts read to know the player is alive. On hitting an
 * obstacle, it clears move, increments the saved adcount, spawns smoke up and to the left, and
 * destroys the player.
 */
using UnityEngine;

public class playerdie : MonoBehaviour {

    public static bool move;
    int num;
    public GameObject smoke;

    public Vector3 xp;
	// Use this for initialization
	void Start () {
        move = true;

        // The count is loaded at start so each death adds to the saved total.
        num = PlayerPrefs.GetInt("adcount");
    }
	
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "obstacles")
        {
            move = false;

            num++;
            PlayerPrefs.SetInt("adcount", num);

            xp.x = this.transform.position.x - 1.5f;

            xp.y = this.transform.position.y + 1f;

            Instantiate(smoke, xp, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
