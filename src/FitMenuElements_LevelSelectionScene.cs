/*
 * Places two GUI textures side by side at screen centre when the scene starts, keeping their own
 * sizes.
 */
using UnityEngine;

public class FitMenuElements_LevelSelectionScene : MonoBehaviour
{
	public GUITexture distopiaCity;
	public GUITexture carLunapark;
	// Use this for initialization
	void Start ()
	{
		int boyut=256;
		// On a 1024x768 screen, x=256, x2=512 and y=256, so the two images meet at the horizontal
		// centre.
		int x=Screen.width/2-boyut;
		int x2=Screen.width/2;
		int y=Screen.height/2-boyut/2;
		distopiaCity.pixelInset=new Rect(x,y,distopiaCity.pixelInset.width,distopiaCity.pixelInset.height);
		carLunapark.pixelInset=new Rect(x2,y,carLunapark.pixelInset.width,carLunapark.pixelInset.height);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
