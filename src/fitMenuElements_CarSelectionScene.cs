using UnityEngine;

public class fitMenuElements_CarSelectionScene : MonoBehaviour {

	public GameObject carDataText;

	// Use this for initialization
	void Start () {
		// On a 1280-wide screen the text shifts 700 pixels left and 130 up.
		carDataText.guiText.pixelOffset=new Vector2(-(Screen.width/2+60),130);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
