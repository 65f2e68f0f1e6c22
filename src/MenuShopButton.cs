/*
 * A shop entry for one cosmetic item. At start it removes itself if the item is already bought. A
 * tap opens a purchase confirmation filled with its cost and identifiers, but only when the player
 * has enough gold.
 */
using UnityEngine;

public class MenuShopButton : MonoBehaviour
{
    private Vector3 downposition;
    public int whichButton;
    public int goldCost;
    public GameObject surebuy;
    public BuySureButton BSB;
    public int whichCosmo;


    // Use this for initialization
    void Start()
    {
        // whichCosmo picks which of the three bought-lists to check, and whichButton is the item's
        // index in that list.
        switch (whichCosmo)
        {
            case 1:
                if (GameMaster.itemsBought1[whichButton])
                {
                    Destroy(gameObject);
                }
                break;
            case 2:
                if (GameMaster.itemsBought2[whichButton])
                {
                    Destroy(gameObject);
                }
                break;
            case 3:
                if (GameMaster.itemsBought3[whichButton])
                {
                    Destroy(gameObject);
                }
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        downposition = transform.position;
    }

    void OnMouseUp()
    {
        // A tap counts only if the button did not move between press and release, so dragging a
        // scrolling list does not start a purchase.
        if (downposition == transform.position)
        {
            // No gold is deducted here. BSB receives the cost, item and list before the
            // confirmation is shown.
            if (GameMaster.GODGOLD >= goldCost)
            {
                BSB.costText = goldCost;
                BSB.whichItem = whichButton;
                BSB.whichCosmo = whichCosmo;
                surebuy.SetActive(true);
            }
            else
            {
                // With too little gold, it requests sound 14 and opens nothing.
                GameSounds.whichSound = 14;
            }
        }
    }
}
