/*
 * Scene controller for the room: holds the tool buttons and btnNext, hides btnNext and sets the
 * camera aspect to 1.5 at start, loads the Selection scene, and slides the jaru and paint objects
 * into view.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tv_main : MonoBehaviour
{
    public Button btnNext;
    public Button jarubtn;
    public Button paintbtn;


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

    public void nextScene1()
    {
        SceneManager.LoadScene("Selection");
    }
    public void jaru()
    {
        iTween.MoveTo(GameObject.Find("jaru"), iTween.Hash("position", new Vector3(3f, 1f, 0f)));
    }
    public void paint()
    {
        iTween.MoveTo(GameObject.Find("paint"), iTween.Hash("position", new Vector3(3f, 1f, 0f)));
    }
}
