using UnityEngine;

public class blackhole : MonoBehaviour
{

    public float minimum = 0.0f;
    public float maximum = 1f;

    public float duration = 5.0f;
    private float startTime;

    public SpriteRenderer sprite;

    // Use this for initialization
    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // SmoothStep clamps t, so alpha rises from minimum to maximum over duration seconds and
        // then stays there.
        float t = (Time.time - startTime) / duration;
        sprite.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
    }



	
	
}
