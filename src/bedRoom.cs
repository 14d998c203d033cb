/*
 * Bedroom scene controller that mirrors Tv_main: it sets a 1.5 camera aspect, hides nextBtn at
 * start, slides the jaru and paint objects to (3, 1, 0), and loads the Selection scene from
 * CtoBathRoom.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class bedRoom : MonoBehaviour
{
    public Button jarubtn;
    public Button paintbtn;

    public Button nextBtn;
    // Use this for initialization
    void Start ()
    {
        Camera.main.aspect = 1.5f;
        nextBtn.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
    }
    public void jaru()
    {
        iTween.MoveTo(GameObject.Find("jaru"), iTween.Hash("position", new Vector3(3f, 1f, 0f)));
    }
    public void paint()
    {
        iTween.MoveTo(GameObject.Find("paint"), iTween.Hash("position", new Vector3(3f, 1f, 0f)));
    }

    public void CtoBathRoom()
    {
        SceneManager.LoadScene("Selection");
    }
}
