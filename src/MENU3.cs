/*
 * Works like MENU2: hover tints the button red, leaving resets it to white, and a mouse release
 * runs the first flagged action. Here the new-game action loads the scene at build index 3, and
 * main menu loads index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class MENU3 : MonoBehaviour
{
    public bool isNewGameButton;
    public bool isOptionsButton;
    public bool isQualityButtonFastest;
    public bool isQualityButtonFantastic;
    public bool isMainMenuButton;
    public bool isQuitButton;
    public Camera camera1;
    public Camera camera2;

    public virtual void OnMouseEnter()
    {
        // Unity raises this only for objects with a collider; the red stays until OnMouseExit sets
        // white.
        GetComponent<Renderer>().material.color = Color.red;
    }

    public virtual void OnMouseExit()
    {
        GetComponent<Renderer>().material.color = Color.white;
    }

    public virtual void OnMouseUp()
    {
        // The checks run in order, so quit outranks every other flag set on the same object.
        if (isQuitButton)
            Application.Quit();
        else if (isQualityButtonFastest)
            QualitySettings.currentLevel = QualityLevel.Fastest;
        else if (isQualityButtonFantastic)
            QualitySettings.currentLevel = QualityLevel.Fantastic;
        else if (isNewGameButton)
            Application.LoadLevel(3);
        else if (isOptionsButton)
        {
            // The camera swap is one-way; nothing in this class re-enables camera1.
            camera1.enabled = false;
            camera2.enabled = true;
        }
        else if (isMainMenuButton)
            Application.LoadLevel(1);
    }

    public virtual void Main()
    {
    }
}
