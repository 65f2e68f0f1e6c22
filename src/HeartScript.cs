/*
 * Places a heart at one of twenty fixed points chosen by whichHeart. Points 1 to 10 are on the
 * lower half and 11 to 20 on the upper half. The heart can later be moved to a given point or back
 * to a spawn point.
 */
using UnityEngine;

public class HeartScript : MonoBehaviour {
	
	public short whichHeart;
	Vector3[] spawn = new Vector3[21];
	public static bool[] Taken = new bool[21];
	public static Vector3 TakenWhere;
	public Vector3 spawnLocation;
	
	public static bool[] Drop = new bool[21];
	
	void Start () {
		
		spawn[1] = new Vector3(25.0f, -45.0f, 0);
		spawn[2] = new Vector3(12.6f, -44.0f, 0);
		spawn[3] = new Vector3(-12.6f, -44.0f, 0);
		spawn[4] = new Vector3(-24f, -45.0f, 0);
		
		spawn[5] = new Vector3(24.0f, -35.0f, 0);
		spawn[6] = new Vector3(-23.0f, -35.0f, 0);
		
		spawn[7] = new Vector3(13f, -30f, 0f);
		spawn[8] = new Vector3(-12.0f, -30.0f, 0);
		
		
		spawn[9] = new Vector3(5.5f, -22.0f, 0);
		spawn[10] = new Vector3(-5f, -22.0f, 0);
		
		spawn[11] = new Vector3(25.0f, 44.0f, 0);
		spawn[12] = new Vector3(12.6f, 44.0f, 1);
		spawn[13] = new Vector3(-11.0f, 44.0f, 1);
		spawn[14] = new Vector3(-24f, 44.0f, 1);
		
		spawn[15] = new Vector3(24.0f, 35.0f, 1);
		spawn[16] = new Vector3(-24.0f, 35.0f, 1);
		
		spawn[17] = new Vector3(12f, 30f, 1f);
		spawn[18] = new Vector3(-12.0f, 30.0f, 1);
		
		
		spawn[19] = new Vector3(5.5f, 20.0f, 1);
		spawn[20] = new Vector3(-5.5f, 20.0f, 1);
		transform.position = spawn[whichHeart];
		spawnLocation = spawn[whichHeart];
		// Below MYID 1000 the collider is turned off for hearts 11 to 20, otherwise for hearts 1
		// to 10, so only one half can be touched.
		if(PlayerScript.MYID < 1000)
		{
		if(whichHeart > 10)
		{
			GetComponent<CircleCollider2D>().enabled = false;
		}}
		else 
		{
		if(whichHeart < 11)
		{
			GetComponent<CircleCollider2D>().enabled = false;
		}}
	}
	
	public void DropHeart(Vector3 location)
	{
		transform.position = location;
	}
	
	public void DropHeart(short which)
	{
		// Takes a zero-based index, so which 0 gives spawn[1]. Start fills the table, so a call
		// before Start gets the zero vector.
		transform.position = spawn[which + 1];
	}
}
