using UnityEngine;

/// <summary>
/// Spins the display platform about the vertical axis.
/// </summary>
public class CarPlaceRotate : MonoBehaviour
{
	public Transform carPlace;
	private float angle=0;
	// Use this for initialization
	void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Ten degrees per second at any frame rate, so one full turn takes 36 seconds.
		angle += Time.deltaTime*10;	
		carPlace.eulerAngles = new Vector3(0,angle,0);
	}
}
