/*
 * On start, shows the car whose name was saved under "Car" by the garage buttons.
 */
using UnityEngine;

public class MainMenuShowroom : MonoBehaviour
{
	private string selectedCar;

	public GameObject[] carList = new GameObject[5];

	// Use this for initialization
	void Start ()
	{	

			
			selectedCar = PlayerPrefs.GetString ("Car");
			
			print (selectedCar);
			
			
			// If the saved name matches no entry in carList, no car is activated.
			if (!string.IsNullOrEmpty (selectedCar)) {
				
				for (int i=0;i<carList.Length; i++) {
					
					if (selectedCar.Equals (carList [i].name)) {
						
						print (selectedCar);
						
						carList [i].SetActive (true);
					}
				}
			}
		else {
			// Runs when no name was saved, because GetString then returns an empty string.
			carList[0].SetActive(true);
		}
			
		
	}
}
