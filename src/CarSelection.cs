/*
 * Keeps the shown car in step with CarSelectButton.showCar every frame, hiding all the others.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour {

	public GameObject[] cars=new GameObject[8];

	// Update is called once per frame
	void Update () {
	
			for (int i =0;i< cars.Length;i++){
				if(CarSelectButton.showCar==i){
					cars[i].SetActive(true);
						
				}else{
					cars[i].SetActive(false);
				}
			
			}
	
	
	
	
	}
}
