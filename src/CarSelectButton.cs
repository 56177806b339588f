/*
 * Steps the static showCar index on a click and shows only that car. Button 2 moves forward and
 * button 1 moves back.
 */
using UnityEngine;

public class CarSelectButton : MonoBehaviour {
public int buttonName;
public GameObject[] cars=new GameObject[8];
public static int showCar =0;
	

		public void OnMouseDown(){

		if(this.buttonName == 2){
			// Clamps rather than wraps. With 8 cars, pressing 2 at index 7 stays at 7.
			if ( showCar >= cars.Length-1){
				showCar = cars.Length-1;
			}else{
				showCar++;
			}	
		}
		if(this.buttonName == 1){
			if ( showCar <= 0){
				showCar = 0;
			}else{
				showCar--;
			}
		}
		showCarFunc(showCar);		
	
	}
	
	public void showCarFunc (int j){
		for (int i =0;i< cars.Length;i++){
			if(j == i){
				cars[i].SetActive(true);
				
			}else{
				cars[i].SetActive(false);
			}	
		}	
	}
}
