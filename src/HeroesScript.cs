using UnityEngine;
using UnityEngine.UI;

public class HeroesScript : MonoBehaviour
{
    float timer;
    int howmany;
    public GameObject[] Hero;


    // Start is called before the first frame update
    void Start()
    {
        Hero = new GameObject[11];

    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer > 1f)
        {
            // Leftover time is dropped, so checks run roughly once a second.
            timer = 0;
            // Rescans only when the child count changes; swapping children without changing the
            // count is not picked up.
            if (transform.childCount != howmany)
            {
                howmany = transform.childCount;
                for (int i = 0; i < howmany; i++)
                {
                    Hero[i] = transform.GetChild(i).gameObject;
                }
            }
        }
    }
}
