/*
 * Game-over buttons that grow while pressed and shrink back on release. They then reload the
 * current scene (rs) or load the menu (menu or lb).
 */
using UnityEngine;

public class restart : MonoBehaviour {

    public bool rs, menu, lb;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	void OnMouseDown()
    {
        Vector2 temp = this.gameObject.transform.localScale;

        this.gameObject.transform.localScale = temp * 1.25f;
    }

    void OnMouseUp()
    {
        Vector2 temp = this.gameObject.transform.localScale;

        // Multiplying by 0.8 undoes the 1.25 growth, since 1.25 × 0.8 = 1.
        this.gameObject.transform.localScale = temp * 0.8f;

        if (rs == true)
        {
            // Reloading by index restarts whichever scene is active.
            Application.LoadLevel(Application.loadedLevel);
        }


        if (menu == true)
        {
            Application.LoadLevel("menu");
        }

        if (lb == true)
        {
            Application.LoadLevel("menu");
        }
    }
}
