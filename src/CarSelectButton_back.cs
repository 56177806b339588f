using UnityEngine;

public class CarSelectButton_back : MonoBehaviour {
	
	private int showCar;
	public GameObject[] cars=new GameObject[8];
	
	
	public void OnMouseDown(){
		// Steps the index down and activates the car at that index.
		if (showCar<cars.Length && showCar >-1) { 
			showCar = showCar-1;
			Debug.Log(showCar);
			for (int i =0;i< cars.Length;i++){
				// An index that matches no entry hides every car.
				if(showCar==i){
					cars[i].SetActive(true);

				}else{
					cars[i].SetActive(false);
				}
				
			}
		}
		
	}
}
