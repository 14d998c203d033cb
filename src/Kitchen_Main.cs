using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Kitchen_Main : MonoBehaviour {
    public GameObject close_eyes;
    public GameObject cup1;
    public Button btnToMain;

    // Use this for initialization
    void Start () {
        DorbeVan.HideAddBanner();
         Camera.main.aspect = 1.5f;
        StartCoroutine(eyes_anim());
        // The walk-in tween and the hiding of btnToMain run only on the first pass of Start in each
        // visit, because came is set to true straight after (the blink loop calls Start again).
        if(!GameManager.Instance.came){
          btnToMain.gameObject.SetActive(false);
          iTween.MoveTo(GameObject.Find("character"), iTween.Hash("position", new Vector3(2f, -0.5f, 0f)
        ,"time",8f));
          GameManager.Instance.came = true;
        }
    }
    public void fadeOut(){
        StartCoroutine(fadeOut1());
    }

      IEnumerator fadeOut1(){
          yield return new WaitForSeconds(0.1f);
          // Each step takes 0.5 off the bubble's current alpha and forces RGB to white. From alpha
          // 1 this gives 0.5 and then 0, so two steps fully hide it.
          GameObject.Find("bubble").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("bubble").GetComponent<SpriteRenderer>().color.a - 0.5f);
          yield return new WaitForSeconds(0.1f);        
          GameObject.Find("bubble").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("bubble").GetComponent<SpriteRenderer>().color.a - 0.5f);
        }
    IEnumerator eyes_anim(){
        yield return new WaitForSeconds(2f);
        close_eyes.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        close_eyes.SetActive(false);
        // Calling Start again restarts the blink loop, so the eyes close for 0.5 s every 2 s. The
        // came flag keeps the walk-in move and the button hiding to the first pass only.
        Start();
    }
    // Update is called once per frame
    void Update () {

        if (GameManager.Instance.used1)
        {
              // The clip is restarted only when it has stopped, so while used1 stays true the
              // water sound loops without stacking.
              if (!GameObject.Find("water11").GetComponent<AudioSource>().isPlaying) {
                  GameObject.Find("water11").GetComponent<AudioSource>().Play();
              }
        }
	}
    public void next(){
       // The ad call comes before the scene load so it is made while this scene is still loaded.
       DorbeVan.ShowUnityAd();
       Application.LoadLevel("Main");
    }

}
