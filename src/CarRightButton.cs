/*
 * Sets the shared static rightAngle to 50 while a touch rests on this GUI texture and to 0 when
 * that touch ends on it.
 */
using UnityEngine;

public class CarRightButton : MonoBehaviour
{
	public Texture2D button;
	public static float rightAngle=0;
	
    void Start()
    {
        //Set the normal texture when we Start
        guiTexture.texture = button;
    }

    void Update()
    {
		
		// With several touches on the button, the last matching touch in the list decides the
		// value for that frame.
		foreach( Touch touch in Input.touches ){
			if( guiTexture.HitTest( touch.position) && touch.phase != TouchPhase.Ended ){ 

				
				guiTexture.texture = button;
				rightAngle=50;

				
				
			}else if (guiTexture.HitTest( touch.position ) && (touch.phase == TouchPhase.Ended) ){

				guiTexture.texture = button;
				rightAngle=0;
        
				
			}
			
			
		}
		
    }
}
