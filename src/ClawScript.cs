/*
 * Controls a hook sprite that StartHooking sends out and that flies back to the hand after a fixed
 * time, showing and hiding its chain. Start names the object after the owner's team and reparents
 * it under the "Assets" object. Update holds all the timing: it first waits a delay based on
 * Pingerino milliseconds, then counts 4 seconds before the return begins. Setting resetHook snaps
 * the hook back to the hand at once.
 */
using UnityEngine;

public class ClawScript : Photon.MonoBehaviour
{
    private float timer = 0f;

    public Vector3 Target;

    private bool previously;

    public int whichHook;

    private bool flyingout;

    public GameObject hand;

    public int Pingerino;

    private float waitTimer = 0f;

    private float pinging;

    private SpriteRenderer spriteRenderer;

    public GameObject allobjects;

    public bool idle;

    public float distancecheck;

    public bool resetHook;

    private void Start()
    {
        this.spriteRenderer = (base.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer);
        // The team is read from the original parent before the claw is moved under Assets below.
        this.whichHook = base.transform.parent.GetComponent<PlayerScript>().teamID;
        base.gameObject.name = "Claw" + this.whichHook;
        this.allobjects = GameObject.Find("Assets");
        base.gameObject.transform.parent = this.allobjects.transform;
        // The value -1000 keeps the 4-second check in Update from firing until StartHooking resets
        // the timer to 0.
        this.timer = -1000f;
    }

    public void StartHooking()
    {
        this.spriteRenderer.enabled = true;
        this.flyingout = true;
        // Target is treated as a direction vector, not a point.
        float z = Mathf.Atan2(this.Target.y, this.Target.x) * Mathf.Rad2Deg;
        base.transform.rotation = Quaternion.AngleAxis(z, Vector3.forward);
        this.timer = 0f;
        this.waitTimer = 0f;
        this.idle = false;
        base.GetComponentInChildren<NewChain>().ChainON();
    }

    private void Update()
    {
        if (this.resetHook)
        {
            this.resetHook = false;
            this.spriteRenderer.enabled = false;
            base.transform.position = this.hand.transform.position;
            base.GetComponent<CircleCollider2D>().enabled = false;
            this.idle = true;
            base.GetComponentInChildren<NewChain>().ChainOFF();
        }
        this.waitTimer += Time.deltaTime;
        this.pinging = this.Pingerino;
        // Pingerino is in milliseconds, so a value of 150 delays the timer by 0.15 seconds after
        // StartHooking.
        if (this.waitTimer > this.pinging / 1000f)
        {
            this.timer += Time.deltaTime;
            if (this.timer > 4f)
            {
                this.flyingout = false;
                base.GetComponent<CircleCollider2D>().enabled = true;
                // Resetting to -1000 makes the switch to the return phase happen once per launch.
                // The collider stays on during the return.
                this.timer = -1000f;
            }
            if (!this.flyingout && !this.idle)
            {
                if (this.hand == null)
                {
                    UnityEngine.Debug.Log("null");
                }
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.hand.transform.position, Time.deltaTime * 10f);
                this.distancecheck = Vector3.Distance(this.hand.transform.position, base.transform.position);
                // The claw returns at 10 units per second. Within 2 units it counts as back at the
                // hand: hidden, collider off, chain off and idle until the next launch.
                if (Vector3.Distance(this.hand.transform.position, base.transform.position) < 2f)
                {
                    this.spriteRenderer.enabled = false;
                    base.GetComponent<CircleCollider2D>().enabled = false;
                    this.idle = true;
                    base.GetComponentInChildren<NewChain>().ChainOFF();
                }
            }
        }
    }
}
