/*
 * On click, shows OtherObject and, when closeAlso is set, first hides CloseThis.
 */
using UnityEngine;

public class OpenOtherWindow : MonoBehaviour
{
	private void OnMouseDown()
	{
		if (this.closeAlso)
		{
			this.CloseThis.SetActive(false);
		}
		this.OtherObject.SetActive(true);
	}

	public GameObject OtherObject;

	public bool closeAlso;

	public GameObject CloseThis;
}
