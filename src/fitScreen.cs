using UnityEngine;

public class fitScreen : MonoBehaviour {

	public GUITexture arkaplan;

	// Use this for initialization
	void Start () {
		// Sized only once at Start, so later resolution changes leave the background unchanged.
		arkaplan.pixelInset = new Rect(0,0,Screen.width, Screen.height);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
