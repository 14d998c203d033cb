/*
 * Sets up the laundry scene: it fixes the camera aspect at 1.5, hides the next button and zeroes
 * the shared GameManager clothes counters; laundryNextBtn loads Selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class Laundary_Main : MonoBehaviour
{
    public Button laundryNext;
	void Start ()
    {
        Camera.main.aspect = 1.5f;
        laundryNext.gameObject.SetActive(false);
        // Starts the scene's counters at zero.
        GameManager.Instance.clothes = 0;
        GameManager.Instance.clothesOut = 0;

    }
	
	
	void Update ()
    {
		
	}
    public void laundryNextBtn()
    {
        Application.LoadLevel("Selection");
    }
}
