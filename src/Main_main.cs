/*
 * Runs the title scene: it fixes the camera aspect, plays the bgSound music, calls
 * DorbeVan.ShowAddBanner at TOP_CENTER and makes the eyes sprite blink in a loop. The play button
 * keeps bgSound alive across scene loads, plays a click sound and particles, then loads Selection
 * two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Main_main : MonoBehaviour {
    public GameObject close_eyes;
  
    public Button btn, rateUs, more;
    // Use this for initialization
    void Start ()
    {               
        StartCoroutine(eyes_anim());
        Camera.main.aspect = 1.5f;
        GameObject.Find("bgSound").GetComponent<AudioSource>().Play();
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_CENTER);
    }

    IEnumerator eyes_anim()
    {
        yield return new WaitForSeconds(2f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(.5f);
        close_eyes.GetComponent<SpriteRenderer>().enabled = true;
        // Restarting itself by name keeps the loop going: the sprite is hidden at 2 s and shown
        // again at 2.5 s, then the cycle repeats.
        StartCoroutine("eyes_anim");
    }

    // Update is called once per frame
    void Update ()
    {
       
       // Because this runs in Update, the same ping-pong rotation tween on "name" is requested
       // again every frame.
       iTween.RotateTo(GameObject.Find("name"), iTween.Hash("z", -30.0f, "speed", 50f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
    }
    public void next()
    {
        DontDestroyOnLoad(GameObject.Find("bgSound"));
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        Invoke("nextScene11", 2f);
    }
    public void rateUs1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.laundry.cleaning.dish.washing");
    }
    public void moreFun()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio ");
    }
    public void nextScene11()
    {
        Application.LoadLevel("Selection");
    }

}
