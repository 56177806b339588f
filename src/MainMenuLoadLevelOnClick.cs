/*
 * Loads the scene named in levelToLoad when this object receives OnClick.
 */
using UnityEngine;

public class MainMenuLoadLevelOnClick : MonoBehaviour
{
	public string levelToLoad;

	void OnClick()
	{
		Application.LoadLevel(levelToLoad); 
	}
}
