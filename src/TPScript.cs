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
        // Nothing stops the shrink at zero: from 7 it reaches 0 after about 3.9 s and then goes
        // negative.
        float x = transform.localScale.x - Time.deltaTime * 1.8f;
        float y = transform.localScale.y - Time.deltaTime * 1.8f;

        transform.localScale = new Vector3(x, y, 1);
    }

}
