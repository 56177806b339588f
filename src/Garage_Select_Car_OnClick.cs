/*
 * Loads the "ngui_mainmenu" scene when this object receives OnClick.
 */
using UnityEngine;

public class Garage_Select_Car_OnClick : MonoBehaviour
{
    void OnClick()
    {
        Application.LoadLevel("ngui_mainmenu");
    }
}
