/*
 * Sizes and places three GUITexture buttons once, when the scene starts, from the current screen
 * size: the quit button sits at the inset origin, and the other two are stacked in one column
 * flush with the right edge.
 */
using UnityEngine;

public class fitMenuElements : MonoBehaviour {

	public GUITexture quitButton;
	public GUITexture freeRunButton;
	public GUITexture racesButton;
	public GUIText maintext;

	int buttonWidth;
	int buttonHeight;

	// Use this for initialization
	void Start () {
		// The integer math truncates, so a 1366-pixel-wide screen gives 1366*30/100 = 409 pixels.
		buttonWidth=(Screen.width)*30/100;
		buttonHeight=(Screen.height)*25/100;
		quitButton.pixelInset=new Rect(0,0,buttonWidth,buttonHeight);
		Debug.Log(Screen.width);
		Debug.Log(Screen.height);

		int buttonsX=Screen.width-buttonWidth;
		freeRunButton.pixelInset = new Rect(buttonsX, 0, buttonWidth, buttonHeight);
		Debug.Log (buttonWidth.ToString() + "@" + buttonHeight.ToString());
		// The y offset equals one button height, so this button sits directly against
		// freeRunButton with no gap.
		racesButton.pixelInset = new Rect(buttonsX, buttonHeight, buttonWidth, buttonHeight);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
