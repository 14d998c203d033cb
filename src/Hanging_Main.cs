/*
 * Sets up the hanging scene: fixes the camera aspect at 1.5, tweens and rotates the hand object,
 * and hides CtoGarden until the fifth hung item shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hanging_Main : MonoBehaviour {
	public Button CtoGarden;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		iTween.MoveTo (GameObject.Find("hand"), iTween.Hash("position",new Vector3(-0.64f,-1.49f,0)));
		iTween.RotateTo (GameObject.Find("hand"),iTween.Hash("rotation",new Vector3(0,0,-90)));
		CtoGarden.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    

	/// <summary>
	/// Loads the Selection scene.
	/// </summary>
	public void click1()
	{
        Application.LoadLevel("Selection");
	}
}
