/*
 * Sets up the garden scene: fixes the camera aspect, zeroes the shared GameManager counters, hides
 * the kitchen button, and loads "Selection" from click2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Garden_Main : MonoBehaviour
{
	public Button CtoKitchen;

	void Start()
	{
		Camera.main.aspect = 1.5f;
		// Starts the scene's counters at zero.
		GameManager.Instance.koraCountGarden = 0;
		GameManager.Instance.fenceCount = 0;

		CtoKitchen.gameObject.SetActive(false);
	}

	void Update()
	{

		// True on every frame while exactly six pieces are placed.
		if(GameManager.Instance.koraCountGarden == 6)
		{
			iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("position",new Vector3(-3.4f,0,0),"time",8.0f,"delay",2.0f));
		}
	}
	
	public void click2()
	{
		Application.LoadLevel("Selection");
	}
}
