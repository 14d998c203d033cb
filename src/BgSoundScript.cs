using UnityEngine;
using UnityEngine.UI;

public class BgSoundScript : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        // Keeps this object and its components alive across later scene loads.
        DontDestroyOnLoad(this.gameObject);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
