/*
 * Loads the scene named in levelToLoad when this object receives OnClick.
 */
using UnityEngine;

public class Garage_Back_OnClick : MonoBehaviour {
	
	public string levelToLoad;
	
	void OnClick(){
		Application.LoadLevel(levelToLoad);
	}
	
}
