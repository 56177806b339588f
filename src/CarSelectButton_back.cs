using UnityEngine;

public class CarSelectButton_back : MonoBehaviour {
	
	// Steps the index shared with CarSelectButton, so it starts from the car the showroom shows.
	private int showCar { get { return CarSelectButton.showCar; } set { CarSelectButton.showCar = value; } }
	public GameObject[] cars=new GameObject[8];
	
	
	public void OnMouseDown(){
		// Steps the index down and activates the car at that index.
		if (showCar<cars.Length && showCar >0) { 
			showCar = showCar-1;
			Debug.Log(showCar);
			for (int i =0;i< cars.Length;i++){
				if(showCar==i){
					cars[i].SetActive(true);

				}else{
					cars[i].SetActive(false);
				}
				
			}
		}
		
	}
}
