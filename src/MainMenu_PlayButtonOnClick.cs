/*
 * Loads the "RigScene" scene when this object receives OnClick.
 */
using UnityEngine;

public class MainMenu_PlayButtonOnClick : MonoBehaviour
{
    void OnClick()
    {
        Application.LoadLevel("RigScene");
    }
}
