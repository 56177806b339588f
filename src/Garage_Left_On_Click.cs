/*
 * Steps backward through the garage cars, sharing the static iterator with Garage_Right_OnClick
 * and saving the shown car's name under the "Car" key.
 */
using UnityEngine;

public class Garage_Left_On_Click : MonoBehaviour {

	public GameObject[] list = new GameObject[3];

	public static int iterator = 0;



	void Start() {
		// Start activates the current car but does not hide the others.
		list [iterator].SetActive (true);
		
		PlayerPrefs.SetString("Car", list[iterator].name);
		
		
	}

	
	
	void OnClick(){


		iterator--;
		
		if (iterator < 0) {
			// Wraps around, so with 3 cars, index 0 becomes 2.
			iterator = list.Length-1;
		}

		allInactive ();
		list [iterator].SetActive (true);
		
		PlayerPrefs.SetString("Car", list[iterator].name);
		
		
	}
	
	void allInactive(){
		
		for (int i=0; i<list.Length; i++) {
			list[i].SetActive(false);	
		}	
			
	}
	
	
}
