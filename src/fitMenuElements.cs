using UnityEngine;

public class fitMenuElements : MonoBehaviour {

	public GUITexture quitButton;
	public GUITexture freeRunButton;
	public GUITexture racesButton;
	public GUIText maintext;

	/// <summary>
	/// Integer math multiplies before dividing, so a 1920x1080 screen gives 576x270 buttons.
	/// </summary>
	int widthRatio;
	int heightRatio;

	// Use this for initialization
	void Start () {
		widthRatio=(Screen.width)*30/100;
		heightRatio=(Screen.height)*25/100;
		quitButton.pixelInset=new Rect(0,0,widthRatio,heightRatio);
		Debug.Log(Screen.width);
		Debug.Log(Screen.height);

		// Right-aligns the button column, and racesButton sits one button height higher.
		int buttonspos1=Screen.width-widthRatio;
		int buttonspos2 = heightRatio;
		freeRunButton.pixelInset = new Rect(buttonspos1, 0, widthRatio, heightRatio);
		Debug.Log (widthRatio.ToString() + "@" + heightRatio.ToString());
		racesButton.pixelInset = new Rect(buttonspos1, buttonspos2, widthRatio, heightRatio);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
