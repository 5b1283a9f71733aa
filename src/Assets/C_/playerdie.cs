using UnityEngine;

public class playerdie : MonoBehaviour {

    public static bool move;
    int num;
    public GameObject smoke;

    public Vector3 xp;
	// Use this for initialization
	void Start () {
        move = true;

        num = PlayerPrefs.GetInt("adcount");
    }
	
    void OnTriggerEnter2D(Collider2D col)
    {
        Vector3 sm;

        if (col.gameObject.tag == "obstacles")
        {
            move = false;

            num++;
            PlayerPrefs.SetInt("adcount", num);

            sm.x = this.transform.position.x;  
            xp.x = sm.x - 1.5f;

            sm.y = this.transform.position.y;
            xp.y = sm.y + 1f;

            Instantiate(smoke, xp, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
