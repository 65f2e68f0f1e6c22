using UnityEngine;

public class HasteSpin : MonoBehaviour
{
	float speed;
	Vector3 oldposition;
	float timer;
	bool started;
	public int whichHaste; //1 for throwable, 2 for thing on player

	// Use this for initialization
	void Start ()
	{
		switch(whichHaste){
		case 1:
			speed = 100f;
			break;
		case 2:
			speed = 200f;
			break;
		default:
			break;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		//restart the spin and timer whenever the object moves
		if(transform.position != oldposition){
			oldposition = transform.position;
			switch(whichHaste){
				case 1:
					speed = 100f;
					timer = 0f;
					break;
				case 2:
					speed = 200f;
					timer = 0f;
					break;
				default:
					break;
			}
			started = true;
		}
		//movement
		if(started){
			if(whichHaste == 1){
				transform.Rotate(-Vector3.forward * Time.deltaTime * speed);
				// Type 1 speeds up by 500 per second and stops after 5 seconds still, ending near
				// 2600.
				speed += Time.deltaTime * 500f;
				timer += Time.deltaTime;
				if(timer > 5f){
					speed = 100f;
					timer = 0f;
					started = false;
				}
			}
			else{
				transform.Rotate(Vector3.forward * Time.deltaTime * speed);
				// Type 2 slows by 25 per second and stops after 7 seconds, ending near 25.
				speed -= Time.deltaTime * 25f;
				timer += Time.deltaTime;
				if(timer > 7f){
					speed = 200f;
					timer = 0f;
					started = false;
				}
			}
		}
	}
}
