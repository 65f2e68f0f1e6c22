using UnityEngine;

public class PlaySound : MonoBehaviour
{
	/// <summary>
	/// Shared by every instance since it is static.
	/// </summary>
	public static int soundPlay;
	// Use this for initialization
	void Start ()
	{		
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
