/*
 * Menu button that swaps its texture on hover. On release it beeps, records ButtonName in the
 * static levelName, then either quits or hides the menu, shows the loading text, and loads
 * levelToLoad.
 */
using UnityEngine;


public class MainMenuScriptCsharp : MonoBehaviour 
{

	public string levelToLoad;
	public string ButtonName;
	public static string levelName;
	
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public AudioClip beep;

	public bool QuitButton;
	public GameObject menuObject;
	public GameObject loadingText;
	
	void Load(GameObject menuobject,GameObject loadingtext)
	{
		menuObject.SetActive(false);
		
		loadingText.SetActive(true);
		
	}
	void OnMouseEnter()
	{
		
		guiTexture.texture=rollOverTexture;
	}
	void OnMouseExit()
	{
		
		guiTexture.texture=normalTexture;	
	}
	void OnMouseUp()
	{
		audio.PlayOneShot(beep);
		// Assigned before the quit check, so even the quit button overwrites the value
		// CarSelectionMainMenuScript later loads.
		levelName = ButtonName;
		Debug.Log(levelName);
		if(QuitButton)
		{
			Application.Quit();
			Debug.Log("kapattik panpa");
		}
		else
		{
			
			Load(menuObject,loadingText);
			Application.LoadLevel(levelToLoad);
			
		}
	}
}
