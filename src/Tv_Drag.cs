/*
 * Runs a step-by-step room-tidying sequence: the same component serves many scene objects, and
 * OnMouseDrag picks each object's step by its tag or name. A step whose condition holds snaps the
 * object into place with iTween, plays a click and a particle burst, turns off its own collider,
 * enables the next object's collider or animator and moves the pointer object "hand" toward it.
 * Steps run kora toys, glop, guldan1, table, side-seet, kushion, chair, remote, set1, roof-light1,
 * then the jaru and paint tools, which fade sprites until btnNext shows. OnMouseDown saves the
 * start position in GameManager, and OnMouseUp may return the object there.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Tv_Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Set on press and cleared by the first step that fires, so a step acts at most once per
    /// press; OnMouseUp reads it to decide whether to snap back.
    /// </summary>
    bool isDrag;

    public event Action ActionDownEvent;

    void OnMouseDown()
    {
        // Subtracts the pointer's world point at press time from the position, so dragging keeps
        // the grab point under the pointer rather than centering the object on it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
            Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;

        if (ActionDownEvent != null)
            ActionDownEvent();

        // Press sound from the scene object "click"; GameObject.Find looks it up on each press and
        // only finds active objects.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        isDrag = true;
        // Start position stored on the GameManager singleton; with one mouse only one object is
        // pressed at a time, so one slot serves all instances.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    public event Action ActionMoveEvent;

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Follows the pointer on each drag frame, before the step checks below, so the zone tests
        // use this frame's position.
        transform.position = curPosition;


        if (ActionMoveEvent != null)
            ActionMoveEvent();

        //kora position
        if (gameObject.transform.tag == "kora")
        {
            // Toy zone x in (-4.74, -3.3), y in (-3.4, -0.6); a toy released anywhere else snaps
            // back. For example, (-4.0, -2.0) is inside, so the toy glides to the snap point
            // (-4.09, -2.09).
            if (gameObject.transform.position.x > -4.74f && gameObject.transform.position.x < -3.3f)
            {
                if (gameObject.transform.position.y > -3.4f && gameObject.transform.position.y < -0.60f && isDrag)
                {
                    isDrag = false;

                    iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-4.09f, -2.09f, 0f)));

                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                    // Sorting order 2 draws the placed toy above sprites with a lower order.
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
                    // Off once placed, so the toy can't be dropped and counted again.
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;


                    // Counts placed toys across every kora object through the GameManager
                    // singleton.
                    GameManager.Instance.koraCountTv++;

                    // Equality test: fires only on the drop that takes the count from 8 to 9, and
                    // each toy's collider is off after it has been counted once.
                    if (GameManager.Instance.koraCountTv == 9)
                    {
                        // All toys placed: the hand turns to point at glop, and glop becomes
                        // draggable and animated.
                        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.49f, 2.14f, 0)));
                        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, -90)));
                        GameObject.Find("glop").GetComponent<BoxCollider2D>().enabled = true;
                        GameObject.Find("glop").GetComponent<Animator>().enabled = true;

                        // GameObject.Find only returns active objects, so each of these must still
                        // be active here or the call throws a NullReferenceException.
                        GameObject.Find("2").SetActive(false);
                        GameObject.Find("3").SetActive(false);
                        GameObject.Find("4").SetActive(false);
                        GameObject.Find("5").SetActive(false);
                        GameObject.Find("6").SetActive(false);
                        GameObject.Find("7").SetActive(false);
                        GameObject.Find("8").SetActive(false);
                        GameObject.Find("9").SetActive(false);
                        GameObject.Find("11").SetActive(false);

                        GameObject.Find("basket").SetActive(false);
                        GameObject.Find("basket-front").SetActive(false);
                    }

                }
            }
        }

        //gulab
        if (transform.name == "glop")
        {
            // glop zone x in (-1.74, 3.3), y in (0.5, 3); a drop at (0, 2) passes, and glop
            // settles at (0.31, 1.93) turned 77 degrees.
            if (gameObject.transform.position.x > -1.74f && gameObject.transform.position.x < 3.3f)
            {
                if (gameObject.transform.position.y > .5f && gameObject.transform.position.y < 3f && isDrag)
                {
                    isDrag = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();

                    // glop's animator, turned on by the kora step, is switched off once glop is
                    // placed.
                    GameObject.Find("glop").GetComponent<Animator>().enabled = false;

                    iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(.31f, 1.93f, 0)));
                    iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 77)));
                    GameObject.Find("glop").GetComponent<BoxCollider2D>().enabled = false;

                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(2.36f, -.43f, 0)));
                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 0)));

                    // Hands the sequence on to guldan1, making it draggable and starting its
                    // animator.
                    GameObject.Find("guldan1").GetComponent<BoxCollider2D>().enabled = true;
                    GameObject.Find("guldan1").GetComponent<Animator>().enabled = true;

                }
            }
        }

        //guldan
        if (transform.name == "guldan1")
        {
            // guldan1 zone x in (0.85, 2), y in (-0.83, 1), with the same isDrag guard; guldan1
            // settles upright at (1.39, -0.11).
            if (gameObject.transform.position.x > .85f && gameObject.transform.position.x < 2f)
            {
                if (gameObject.transform.position.y > -.83f && gameObject.transform.position.y < 1f && isDrag)
                {
                    isDrag = false;
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("guldan1").GetComponent<Animator>().enabled = false;
                    GameObject.Find("guldan1").GetComponent<BoxCollider2D>().enabled = false;

                    iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.39f, -.11f, 0)));
                    iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0)));

                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(.09f, .14f, 0)));
                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                    // Next step: the table, whose step has no zone.
                    GameObject.Find("table").GetComponent<BoxCollider2D>().enabled = true;


                }
            }
        }
        //table position

        if (transform.name == "table")
        {
            // No zone test: the first drag frame on the table places it at (-0.36, -1.77), so the
            // player only has to start dragging it.
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-.36f, -1.77f, 0)));
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0)));
            // Its collider goes off at once, so the table can't be pressed again; clearing isDrag
            // keeps OnMouseUp from snapping it back.
            GameObject.Find("table").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;

            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.75f, -.98f, 0)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

            GameObject.Find("side-seet").GetComponent<BoxCollider2D>().enabled = true;
        }

        //sideseet
        if (transform.name == "side-seet")
        {
            // Same no-zone pattern as the table: one drag frame seats side-seet at (3.73, -2.56)
            // and hands on to kushion.
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0)));
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.73f, -2.56f, 0)));

            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.85f, -2.65f, 0)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

            GameObject.Find("side-seet").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            GameObject.Find("kushion").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("kushion").GetComponent<Animator>().enabled = true;
        }

        //kushion
        if (transform.name == "kushion")
        {
            // Zone x in (1.14, 3), y in (-3.63, -2.34), around its snap point. Unlike kora, glop
            // and guldan1, there is no isDrag guard.
            if (gameObject.transform.position.x > 1.14f && gameObject.transform.position.x < 3f)
            {
                if (gameObject.transform.position.y > -3.63f && gameObject.transform.position.y < -2.34f)
                {
                    iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.82f, -2.93f, 0)));
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("kushion").GetComponent<Animator>().enabled = false;
                    GameObject.Find("kushion").GetComponent<BoxCollider2D>().enabled = false;
                    isDrag = false;

                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.7f, -.01f, 0)));
                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                    // Next step: the chair, another step with no zone.
                    GameObject.Find("chair").GetComponent<BoxCollider2D>().enabled = true;
                }
            }
        }

        //chair
        if (transform.name == "chair")
        {
            // The first drag frame places the chair upright at (-3.67, -1.52) and points the hand
            // at the remote.
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud6").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.67f, -1.52f, 0)));
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0)));

            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.89f, -.12f, 0)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

            GameObject.Find("chair").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;

            GameObject.Find("remote").GetComponent<BoxCollider2D>().enabled = true;
        }

        // remote
        if (transform.name == "remote")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud7").GetComponent<ParticleSystem>().Play();
            // The remote glides to (0.02, -1.13) and the on-tv sprite is shown; set1 then becomes
            // draggable with its animator on.
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(.02f, -1.13f, 0)));
            GameObject.Find("on-tv").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("remote").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            GameObject.Find("set1").GetComponent<Animator>().enabled = true;
            GameObject.Find("set1").GetComponent<BoxCollider2D>().enabled = true;
        }

        //set1

        if (transform.name == "set1")
        {
            // Zone x in (3.34, 5.2), y in (-1.63, -0.34): the cushion's zone, moved with the snap
            // point, which it holds as the cushion's holds its own.
            if (gameObject.transform.position.x > 3.34f && gameObject.transform.position.x < 5.2f)
            {
                if (gameObject.transform.position.y > -1.63f && gameObject.transform.position.y < -.34f)
                {
                    iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(4.04f, -.95f, 0)));
                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud8").GetComponent<ParticleSystem>().Play();
                    GetComponent<Animator>().enabled = false;
                    GetComponent<BoxCollider2D>().enabled = true;
                    iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(4.02f, -.93f, 0)));
                    // Unlocks roof-light1, the next step with no zone.
                    GameObject.Find("roof-light1").GetComponent<BoxCollider2D>().enabled = true;

                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.62f, 1.64f, 0)));
                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, -90)));
                    GameObject.Find("set1").GetComponent<BoxCollider2D>().enabled = false;
                    isDrag = false;
                }

            }
        }

        //roof-light
        if (transform.name == "roof-light1")
        {
            // The first drag frame on roof-light1 shows the roof-light sprite and turns off
            // roof-light1's collider.
            GameObject.Find("roof-light").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("roof-light1").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud9").GetComponent<ParticleSystem>().Play();

            // Hands control to the UI: the jaru button on Tv_main starts animating and becomes
            // clickable; Tv_main.jaru, a public method, moves the jaru object to (3, 1, 0).
            GameObject.Find("MainTv").GetComponent<Tv_main>().jarubtn.GetComponent<Animator>().enabled = true;


            GameObject.Find("MainTv").GetComponent<Tv_main>().jarubtn.GetComponent<Button>().enabled = true;

            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, -90)));
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-1.35f, -.14f, 0)));
        }

        //jaru
        if (transform.name == "jaru")
        {
            // Any drag of jaru stops the jaru button's animator, so the button stops animating
            // once the tool is in use.
            GameObject.Find("MainTv").GetComponent<Tv_main>().jarubtn.GetComponent<Animator>().enabled = false;

            // Cobweb jala zone x in (-2.1, -0.1), y in (0.5, 2). Alpha drops by 0.01 for each drag
            // frame spent inside, so a fully opaque jala needs about 100 frames of brushing.
            if (gameObject.transform.position.x > -2.1f && gameObject.transform.position.x < -.1f)
            {
                // Stops once jala is gone, so its completion runs once.
                if (gameObject.transform.position.y > .5f && gameObject.transform.position.y < 2f
                    && GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a > 0)
                {
                    // The isPlaying check starts the brush sound only when it is silent, so it
                    // plays through instead of restarting every frame.
                    if (!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("brush").GetComponent<AudioSource>().Play();
                    }
                    Debug.Log("enter");
                    // Builds the colour from alpha alone, setting RGB to white; any tint on jala
                    // is lost on the first stroke.
                    GameObject.Find("jala").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,
                        GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a - 0.01f);

                    if (GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        // Completion: the click sound and Gud particles play, and the hand moves
                        // to (2.77, 0.25).
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(2.77f, .25f, 0)));
                        Debug.Log("removed");
                    }
                }
            }

            // Second cobweb jala4 zone x in (1.4, 3.7), y in (0.9, 2.5), fading the same way; it
            // lies inside the dusting zone below, so a stroke there fades both.
            if (gameObject.transform.position.x > 1.4f && gameObject.transform.position.x < 3.7f)
            {
                if (gameObject.transform.position.y > .9f && gameObject.transform.position.y < 2.5f
                    && GameObject.Find("jala4").GetComponent<SpriteRenderer>().color.a > 0)
                {
                    if (!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("brush").GetComponent<AudioSource>().Play();
                    }
                    Debug.Log("enter");
                    GameObject.Find("jala4").GetComponent<SpriteRenderer>()
                        .color = new Color(1, 1, 1, GameObject.Find("jala4").GetComponent<SpriteRenderer>().color.a - 0.01f);

                    if (GameObject.Find("jala4").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        // jala4's renderer is switched off once it has faded, unlike jala's; its
                        // alpha stays at zero or below for the final check.
                        GameObject.Find("jala4").GetComponent<SpriteRenderer>().enabled = false;
                        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.93f, .49f, 0)));
                        Debug.Log("removed");
                    }
                }
            }

            // The dusting zone x in (1.3, 5), y in (-0.62, 3.3) has no alpha guard, so dusting's
            // alpha keeps falling below zero while jaru stays there.
            if (gameObject.transform.position.x > 1.3f && gameObject.transform.position.x < 5f)
            {
                if (gameObject.transform.position.y > -.62f && gameObject.transform.position.y < 3.3f)
                {
                    if (!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("brush").GetComponent<AudioSource>().Play();
                    }
                    Debug.Log("enter");
                    GameObject.Find("dusting").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,
                        GameObject.Find("dusting").GetComponent<SpriteRenderer>().color.a - 0.01f);

                    // The broom finishes only once the cobwebs are gone too.
                    if (GameObject.Find("dusting").GetComponent<SpriteRenderer>().color.a <= 0
                        && GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a <= 0
                        && GameObject.Find("jala4").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud11").GetComponent<ParticleSystem>().Play();

                        // Unlocks the paint button on Tv_main, as roof-light1 unlocked the jaru
                        // button.
                        GameObject.Find("MainTv").GetComponent<Tv_main>().paintbtn.GetComponent<Animator>().enabled = true;

                        //function to add paint option 
                        GameObject.Find("MainTv").GetComponent<Tv_main>().paintbtn.GetComponent<Button>().enabled = true;

                        iTween.MoveTo(GameObject.Find("hand"),
                            iTween.Hash("position", new Vector3(-2.62f, -1.33f, 0f)));

                        // Deactivating the broom ends its drag, so none of the three zone checks
                        // run for it again; OnMouseUp never reaches it then, so it runs here.
                        OnMouseUp();
                        gameObject.SetActive(false);
                        Debug.Log("removed");
                    }
                }
            }
        }


        //paint
        if (transform.name == "paint")
        {
            // Any drag of the paint tool switches its button's animator and Button off, so the
            // button stops animating and taking clicks once painting starts.
            GameObject.Find("MainTv").GetComponent<Tv_main>().paintbtn.GetComponent<Animator>().enabled = false;
            GameObject.Find("MainTv").GetComponent<Tv_main>().paintbtn.GetComponent<Button>().enabled = false;


            // wall1 zone x in (-3.3, -1.3), y in (-1.7, 0.6), guarded by wall1's alpha and fading
            // 0.01 per frame like the cobwebs; about 100 frames clear it.
            if (gameObject.transform.position.x > -3.3f && gameObject.transform.position.x < -1.3f)
            {
                if (gameObject.transform.position.y > -1.7f && gameObject.transform.position.y < .6f
                    && GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a > 0)
                {
                    if (!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                    }
                    Debug.Log("enter");
                    GameObject.Find("wall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,
                        GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a - 0.01f);

                    if (GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud12").GetComponent<ParticleSystem>().Play();

                        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.08f, -.49f, 0)));
                        Debug.Log("removed");
                    }
                }
            }

            // wall2 zone x in (2, 4), y in (0.6, 2.5) has no alpha guard, so wall2 can keep fading
            // below zero while wall1 is still visible.
            if (gameObject.transform.position.x > 2f && gameObject.transform.position.x < 4f)
            {
                if (gameObject.transform.position.y > .6f && gameObject.transform.position.y < 2.5f)
                {
                    if (!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                    }
                    Debug.Log("enter");
                    GameObject.Find("wall2").GetComponent<SpriteRenderer>()
                        .color = new Color(1, 1, 1, GameObject.Find("wall2").GetComponent<SpriteRenderer>().color.a - 0.01f);

                    // Only wall2 finishing, with wall1 already painted, hides the hand, removes the
                    // tool and shows btnNext.
                    if (GameObject.Find("wall2").GetComponent<SpriteRenderer>().color.a <= 0
                        && GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a <= 0)
                    {
                        GameObject.Find("click1").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud13").GetComponent<ParticleSystem>().Play();
                        // The hand sprite is hidden here, and no later step in this script shows
                        // it again.
                        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                        Debug.Log("removed");
                        OnMouseUp();
                        gameObject.SetActive(false);

                        // btnNext, hidden by Tv_main.Start, appears; Tv_main.nextScene1 loads the
                        // Selection scene.
                        GameObject.Find("MainTv").GetComponent<Tv_main>().btnNext.gameObject.SetActive(true);
                    }
                }
            }
        }

    }

    public event Action ActionUpEvent;

    /// <summary>
    /// Shows the cursor that OnMouseDown hid; the jaru and paint steps also call it directly before
    /// they deactivate the tool.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        // A release snaps the object back to its press position, unless its step placed it (isDrag
        // cleared): its iTween MoveTo carries it to its spot, and may have finished already.
        if (isDrag)
            gameObject.transform.position = GameManager.Instance.is_old_position;
        // Cleared on every release, so the next press starts a fresh attempt at the step.
        isDrag = false;
    }
}
