/*
 * Draws a chain sprite that, while switched on by ChainON, turns to point at the hand object and
 * stretches to reach it, hiding itself if the hand is gone. Its tint is set from whichChain only
 * when that value changes, and type 3 also shows hookEffect1.
 */
using UnityEngine;

public class NewChain : MonoBehaviour
{
	public GameObject hand;
	SpriteRenderer spriteRenderer;
	public int whichChain;
	int oldChain;
	Vector3 previousDistance;
	public GameObject hookEffect1;
	bool waitappear;
	bool Activated;

	// Use this for initialization
	void Start ()
	{
		// 99 matches no listed chain type, so the first Update applies a color unless whichChain
		// is 99.
		oldChain = 99;
		spriteRenderer = GetComponent<Renderer>() as SpriteRenderer;
		spriteRenderer.enabled = false;
	}

	public void ChainON(){
		spriteRenderer.enabled = true;
		Activated = true;
	}

	public void ChainOFF(){
		spriteRenderer.enabled = false;
		Activated = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

		//chain color
		if(whichChain != oldChain){
			hookEffect1.SetActive(false);
			oldChain = whichChain;
			switch(whichChain){
			case 0:
				spriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);
				break;
			case 1:
				spriteRenderer.color = new Color(1f, 1f, 0.6f, 1f);
				break;
			case 2:
				spriteRenderer.color = new Color(0f, 0f, 0.2f, 1f);
				break;
			case 3:
				spriteRenderer.color = new Color(0.5f, 0.2f, 0.2f, 1f);
				hookEffect1.SetActive(true);
				break;
			default:
				spriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);
				break;

			}
		}

		//movement
		if(Activated){
			if(transform.localScale.x > 0.26f && !waitappear){
				waitappear = true;
			}
			if(transform.localScale.x < 0.26f && waitappear){
				waitappear = false;
			}
			//point towards hand
			if(hand != null){
				// The difference vector sets both the angle and the stretch: x scale is its length
				// over 4, so a hand 8 units away gives 2.
				Vector3 difference = hand.transform.position - transform.position;
				float rotz = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
				transform.rotation = Quaternion.AngleAxis(rotz, Vector3.forward);
				
				//stretch to reach the hand
				transform.localScale = new Vector3(difference.magnitude / 4f, 2f, transform.localScale.z);
			}
			else{
				spriteRenderer.enabled = false;
			}
		}
	}
}
