/*
 * Quits the application when this object receives OnClick.
 */
using UnityEngine;

public class MainMenuExitButton : MonoBehaviour
{
	void OnClick()
	{
		Application.Quit ();
	}
}
