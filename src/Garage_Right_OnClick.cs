/*
 * Steps forward through the garage cars using Garage_Left_On_Click.iterator. Both lists must hold
 * the same cars in the same order.
 */
using UnityEngine;

public class Garage_Right_OnClick : MonoBehaviour {
	
	public GameObject[] list = new GameObject[3];

	void OnClick(){
		
		Garage_Left_On_Click.iterator++;

		if (Garage_Left_On_Click.iterator >= list.Length) {
			// Wraps around, so with 3 cars, index 2 becomes 0.
			Garage_Left_On_Click.iterator = 0;
		}
		

		
		allInactive ();
		list [Garage_Left_On_Click.iterator].SetActive (true);

		PlayerPrefs.SetString("Car", list[Garage_Left_On_Click.iterator].name);

		
	}
	
	void allInactive(){
		
		for (int i=0; i<list.Length; i++) {
			list[i].SetActive(false);	
		}	
			
	}
	
}
