/*
 * Scrolls the shared material's main texture sideways, with bg objects scrolling the opposite way.
 * It restores the saved offset when disabled.
 */
using UnityEngine;

public class tiles : MonoBehaviour {

    private float scrollSpeed;
    private Vector2 savedOffset;
    Renderer renderer;
    // Use this for initialization



    public bool bg;



    void Start () {
       
        renderer = GetComponent<Renderer>();
        savedOffset = renderer.sharedMaterial.GetTextureOffset("_MainTex");

        scrollSpeed = 0.2f;
    }

	
	// Update is called once per frame
	void Update ()
    {
        Vector2 tex;

       // Repeat wraps into [0, 1), so at 2.5 seconds the raw value -0.5 becomes 0.5.
       float offset = Mathf.Repeat(Time.time * -scrollSpeed,1f);


        if (bg == true)
        {
            tex = new Vector2(-offset, 0);


        }
        else
        {


            tex = new Vector2(offset, 0);
        }

        // Editing sharedMaterial affects every renderer that uses this material.
        renderer.sharedMaterial.SetTextureOffset("_MainTex", tex);
    }

    void OnDisable()
    {
        // Shared material changes outlast this object, so the starting offset is put back.
        renderer.sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
