using UnityEngine;

public class AxeSpin : MonoBehaviour
{
	public bool chooseSpin;
	public float spinSpeed;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(chooseSpin){
			// Vector3.back spins clockwise; without chooseSpin the speed is fixed at 1000 degrees
			// per second.
			transform.Rotate(Vector3.back * Time.deltaTime * spinSpeed);
		}
		else{
			transform.Rotate(Vector3.back * Time.deltaTime * 1000f);
		}
	}
}
