using UnityEngine;

public class TPScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        // The shrink restarts from scale 7 each time the object is enabled.
        transform.localScale = new Vector3(7, 7, 1);
    }

    // Update is called once per frame
    void Update()
    {
        float x = transform.localScale.x;
        float y = transform.localScale.y;

        // Nothing stops the shrink at zero: from 7 it reaches 0 after about 3.9 s and then goes
        // negative.
        float newx = x -= Time.deltaTime * 1.8f;
        float newy = y -= Time.deltaTime * 1.8f;

        transform.localScale = new Vector3(newx, newy, 1);
    }

}
