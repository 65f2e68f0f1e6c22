/*
 * Spins an object at a speed set by its state while keeping it on its original parent's position,
 * so its spin is decoupled from the parent's rotation.
 */
using UnityEngine;

public class RotateIndep : MonoBehaviour
{
    private float whatsup;
    private GameObject allobjects;
    private GameObject theParent;
    private bool isStanding;
    private bool isWalking;
    private bool isAttacking;
    public bool inMenu;

	void Start ()
    {
        // The parent is captured before any reparenting, because Update keeps copying this
        // object's position from it.
        theParent = transform.parent.gameObject;
        if (!inMenu)
        {
            allobjects = GameObject.Find("Assets");
            gameObject.transform.parent = allobjects.transform;
        }
        isStanding = true;
    }
	
    /// <summary>
    /// Each of the three state methods sets exactly one flag, so Update applies one speed: 40, 80
    /// or 250 degrees per second.
    /// </summary>
    public void standing()
    {
        isAttacking = false;
        isWalking = false;
        isStanding = true;
    }

    public void attacking()
    {
        isAttacking = true;
        isWalking = false;
        isStanding = false;
    }

    public void walking()
    {
        isAttacking = false;
        isWalking = true;
        isStanding = false;
    }

    void Update ()
    {
        if (isStanding == true)
        {
            transform.Rotate(Vector3.back * Time.deltaTime * 40);
        }

        if (isWalking == true)
        {
            transform.Rotate(Vector3.back * Time.deltaTime * 80);
        }

        if (isAttacking == true)
        {
            transform.Rotate(Vector3.back * Time.deltaTime * 250);
        }
        transform.position = theParent.transform.position;


	}
}
