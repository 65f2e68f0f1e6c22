/*
 * Shows the costume objects the chosen hero has equipped. It first hides every object in each of
 * the three slot arrays, then activates the equipped entries in that hero's block of ten indices.
 * Update reruns this whenever heroChosen changes.
 */
using UnityEngine;

public class NewCosmeticScript : MonoBehaviour
{
    public GameObject[] costumes1;
    public GameObject[] costumes2;
    public GameObject[] costumes3;

    private int oldHero;

    public void UpdateCostume()
    {
        foreach (GameObject item in costumes1)
        {
            if(item != null && item.activeSelf)
            {
                item.SetActive(false);
            }
        }
        foreach(GameObject item2 in costumes2)
        {
            if(item2 != null && item2.activeSelf)
            {
                item2.SetActive(false);
            }
        }
        // Hero n owns indices (n-1)*10 to n*10-1; for example, hero 3 covers 20 to 29. The
        // itemsEquipped and costume arrays must therefore be at least heroChosen*10 long.
        for(int i = (GameMaster.heroChosen*10)-10;i<(GameMaster.heroChosen*10);i++)
        {
            if(GameMaster.itemsEquipped1[i])
            {
                if (costumes1[i] != null)
                {
                    costumes1[i].SetActive(true);
                }
            }
        }
        for (int i = (GameMaster.heroChosen * 10) - 10; i < (GameMaster.heroChosen * 10); i++)
        {
            if (GameMaster.itemsEquipped2[i] && costumes2[i] != null)
            {
                costumes2[i].SetActive(true);
            }
        }
        // Slot 3 is hidden after slots 1 and 2 are filled. Because the arrays are separate, this
        // order does not change the result.
        foreach (GameObject item3 in costumes3)
        {
            if (item3 != null && item3.activeSelf)
            {
                item3.SetActive(false);
            }
        }
        for (int i = (GameMaster.heroChosen * 10) - 10; i < (GameMaster.heroChosen * 10); i++)
        {
            if (GameMaster.itemsEquipped3[i])
            {
                // Logs each equipped slot-3 index as it is found.
                Debug.Log(i.ToString());
                if (costumes3[i] != null)
                {
                    costumes3[i].SetActive(true);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GameMaster.heroChosen != oldHero)
        {
            oldHero = GameMaster.heroChosen;
            UpdateCostume();
        }
    }
}
