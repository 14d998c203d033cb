/*
 * Sets up the bathroom scene: Start hides the next button and fixes the camera aspect at 1.5, and
 * btn1 to btn4 each use iTween to move one named tool object to world position (3, 1, 0).
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_bath : MonoBehaviour {
    public Button wiperbtn, jarubtn, paintbtn, Showerbtn, btnNext;
	// Use this for initialization
	void Start ()
    {
        btnNext.gameObject.SetActive(false);
        Camera.main.aspect = 1.5f;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void nextScene()
    {
        Application.LoadLevel("Selection");
    }
    public void btn1()
    {
        // Each click finds the tool again by its scene name, so renaming that object in the scene
        // breaks this button.
        iTween.MoveTo(GameObject.Find("wiper"), iTween.Hash("position", new Vector3(3, 1f, 0f)));
    }
    public void btn2()
    {
        iTween.MoveTo(GameObject.Find("jaru"), iTween.Hash("position", new Vector3(3, 1f, 0f)));
    }
    public void btn3()
    {
        iTween.MoveTo(GameObject.Find("paint"), iTween.Hash("position", new Vector3(3, 1f, 0f)));
    }
    public void btn4()
    {
        iTween.MoveTo(GameObject.Find("ShowerBottle"), iTween.Hash("position", new Vector3(3, 1f, 0f)));
    }
   

}
