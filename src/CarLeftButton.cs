/*
 * Each frame, checks every touch against this button's GUI texture. A held touch sets the steering
 * value stored on CarRightButton to -50, and a touch ending on the button resets it to 0.
 */
using UnityEngine;

public class CarLeftButton : MonoBehaviour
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

		foreach( Touch touch in Input.touches ){
			// Any phase other than Ended counts as held, so a Canceled touch also steers.
			if( guiTexture.HitTest( touch.position) && touch.phase != TouchPhase.Ended ){ 

			    
				guiTexture.texture = button;
				// Writes CarRightButton's static field rather than this class's own, so both
				// buttons share one steering value.
				CarRightButton.rightAngle=-50;
				
				
			    
				
			}else if (guiTexture.HitTest( touch.position ) && (touch.phase == TouchPhase.Ended) ){
				
				guiTexture.texture = button;
				CarRightButton.rightAngle=0;
	        
				
			}
			
			
		}

    }

}
