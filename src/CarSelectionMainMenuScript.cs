/*
 * Swaps its texture on hover. On release it beeps, then either quits or hides the menu, shows the
 * loading text, and loads the scene named by MainMenuScriptCsharp.levelName.
 */
using UnityEngine;

public class CarSelectionMainMenuScript : MonoBehaviour{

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
	
	void OnMouseEnter(){
		
		guiTexture.texture=rollOverTexture;
	}
	void OnMouseExit(){
		
		guiTexture.texture=normalTexture;	
	}
	void OnMouseUp(){
		audio.PlayOneShot(beep);		
		if(QuitButton){
			Application.Quit();
			Debug.Log("kapattik panpa");
		}else{
			Debug.Log(MainMenuScriptCsharp.levelName);
			Load(menuObject,loadingText);
			// levelName is static and is only assigned in MainMenuScriptCsharp.OnMouseUp, so that
			// click must come first.
			Application.LoadLevel(MainMenuScriptCsharp.levelName);
			
		}
	}
}
