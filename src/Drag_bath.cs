/*
 * Makes a scene object draggable with the mouse and runs a staged cleaning sequence, chosen by the
 * object's name and by where it is dragged. OnMouseDown stores the grab offset and the start
 * position, OnMouseDrag moves the object every frame and then tests fixed world-space rectangles,
 * and OnMouseUp shows the cursor again and snaps the object back unless a step has placed it.
 * Progress passes through shared state: GameManager counters and flags, the alpha of named scene
 * sprites, and which Main_bath buttons are enabled. A step that finishes a tool switches those
 * buttons over to the next tool. Timed stages run through Invoke on the public layer-hiding
 * methods at the bottom, and every scene object is looked up by name with GameObject.Find on each
 * call.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance sits on each draggable object, and its behaviour depends on transform.name matching
/// one of the branches below. An object whose name matches none of them still drags, hides the
/// cursor, plays the click, and snaps back on release, but it starts no step.
/// </summary>
public class Drag_bath : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint on grab and on drag. Nothing
    /// in this class assigns it, so both conversions use the same depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// This is the world-space gap between the object and the cursor at grab time, and adding it
    /// back while dragging keeps the grabbed point under the cursor. For example, with the object
    /// at (1,0) and the cursor at (1.5,0.2), offset is (-0.5,-0.2). Moving the cursor to (2,0.2)
    /// then puts the object at (1.5,0).
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Set on grab. A placing step clears it so that step runs once and OnMouseUp does not snap the
    /// object back. OnMouseUp also clears it.
    /// </summary>
    bool isDrag;

    /// <summary>
    /// These three events fire with no arguments on grab, on every drag frame, and on release. The
    /// null checks before each raise let the component run with no subscribers.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Unity calls this when a press starts on this object's collider. The offset has to be taken
    /// here, before any movement, from the object's current position.
    /// </summary>
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden until OnMouseUp. That includes the direct OnMouseUp calls made
        // just before a finished tool is deactivated.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // GameObject.Find only returns active objects, so every named lookup in this class needs
        // that object to be active in the scene when the line runs.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Paint starts its rubbing sound as soon as it is grabbed. The other tools start theirs
        // only inside a work area.
        if (transform.name == "paint")
        {
            GameObject.Find("rubing").GetComponent<AudioSource>().Play();
        }
        isDrag = true;
        // GameManager holds a single saved position that every grab overwrites. Snapping back
        // therefore assumes only one object is dragged at a time.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    /// <summary>
    /// Unity calls this every frame while the press that began on this object is held. The object
    /// moves first, so every area test below uses this frame's position. The branches are separate
    /// ifs keyed on distinct names, so at most one of them applies to a given object.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        transform.position = currentPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        // Items "1", "2" and "4" share one target box with strict bounds: x between 1.56 and 3.33,
        // y between 0.51 and 1.73. Each item tweens to its own slot. For example, item "1" dragged
        // to (2.0, 1.0) is inside the box and tweens to (2.84, 1.04).
        if (transform.name == "1")
        {
            if (gameObject.transform.position.x > 1.56f)
            {
                if (gameObject.transform.position.x < 3.33f)
                {
                    if (gameObject.transform.position.y > 0.51f)
                    {
                        if (gameObject.transform.position.y < 1.73f)
                        {
                            // Only the first frame inside the box passes this check, because the
                            // block clears isDrag.
                            if (isDrag)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.84f, 1.04f, 0)));
                                // With its collider disabled the item cannot be grabbed again, so
                                // it stays in its slot.
                                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                isDrag = false;
                                gameObject.GetComponent<Animator>().enabled = false;
                                // The hand moves only when the count equals 3. That happens when
                                // the third of the three items is placed, in any order, provided
                                // each item adds to the count once.
                                GameManager.Instance.thingsCount += 1;
                                if (GameManager.Instance.thingsCount == 3)
                                {
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.45f, 0.55f, 0f)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                                }

                            }
                        }

                    }

                }
            }
        }

        // Same test and box as item "1", but this item's slot is (2.53, 1.09).
        if (transform.name == "2")
        {
            if (gameObject.transform.position.x > 1.56f)
            {
                if (gameObject.transform.position.x < 3.33f)
                {
                    if (gameObject.transform.position.y > 0.51f)
                    {
                        if (gameObject.transform.position.y < 1.73f)
                        {
                            if (isDrag)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.53f, 1.09f, 0)));
                                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                isDrag = false;
                                gameObject.GetComponent<Animator>().enabled = false;
                                GameManager.Instance.thingsCount += 1;
                                if (GameManager.Instance.thingsCount == 3)
                                {
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.45f, 0.55f, 0f)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                                }

                            }

                        }

                    }

                }
            }
        }

        // Same test and box as item "1", but this item's slot is (1.67, 1.06). Here the count goes
        // up before the Animator is disabled, and neither line depends on the other.
        if (transform.name == "4")
        {
            if (gameObject.transform.position.x > 1.56f)
            {
                if (gameObject.transform.position.x < 3.33f)
                {
                    if (gameObject.transform.position.y > 0.51f)
                    {
                        if (gameObject.transform.position.y < 1.73f)
                        {
                            if (isDrag)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.67f, 1.06f, 0)));
                                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                isDrag = false;
                                GameManager.Instance.thingsCount++;
                                gameObject.GetComponent<Animator>().enabled = false;
                                if (GameManager.Instance.thingsCount == 3)
                                {
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.45f, 0.55f, 0f)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 0f)));
                                }
                            }

                        }

                    }

                }
            }
        }

        // Merely dragging the sink button triggers the sink clean-up. The Invoke delays of 1 to 5
        // seconds peel the layers away one per second before the hand moves on. Turning off its
        // collider ends the drag, so the clean-up starts once.
        if (transform.name == "sink-button")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            // Invoke finds these methods by their string names. Renaming slayer, wrinkle, sfull,
            // sWater or handShow means updating these strings too.
            Invoke("slayer", 1);
            Invoke("wrinkle", 2);
            Invoke("sfull", 3);
            Invoke("sWater", 4);
            Invoke("handShow", 5);
        }
        // This follows the sink-button pattern for the bath layers, with delays of 1 to 5 seconds.
        // At 5 seconds wiper() enables the wiper button, which opens the tool chain that follows:
        // wiper, then jaru, then paint, then shower.
        if (transform.name == "bath-wall")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            Invoke("blayer", 1);
            Invoke("bwrinkle", 2);
            Invoke("bfull", 3);
            Invoke("bWater", 4);
            Invoke("wiper", 5);
        }


        // The wiper cleans three areas in a fixed order. water is cleaned first while used1 is
        // false, then mud once used1 is set and until used2 is, then water-2 once used2 is set.
        // The areas overlap (x 2..2.8 lies in both of the last two), so these flags, not the
        // position, decide which one fades.
        if (transform.name == "wiper")
        {
            // Every drag frame turns off the wiper button's Animator, which wiper() had turned on.
            GameObject.Find("Main").GetComponent<Main_bath>().wiperbtn.GetComponent<Animator>().enabled = false;

            // The water area is x between -4.01 and -1.8, y between -2.91 and -1.46.
            if (gameObject.transform.position.x > -4.01f)
            {
                if (gameObject.transform.position.x < -1.8f)
                {
                    if (gameObject.transform.position.y > -2.91f)
                    {
                        if (gameObject.transform.position.y < -1.46f)
                        {
                            if(!GameManager.Instance.used1)
                            {
                                // The sound starts only when it is not already playing. Without
                                // this check it would restart on every drag frame.
                                if(!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                                }
                            // Unlike the mud area, the click sound and the Gud3 particles play on
                            // every frame spent in this area, not only when the area is finished.
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                            // Alpha drops by 0.1 each drag frame in the area, and the color is
                            // rebuilt as white with the new alpha. Starting from 1.0 it goes 0.9,
                            // 0.8 and so on, reaching zero or below after about ten frames. Alpha
                            // is not clamped, so the <= 0 test also catches small negative values.
                            GameObject.Find("water").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water").GetComponent<SpriteRenderer>().color.a - 0.1f);
                            if (GameObject.Find("water").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.53f, -1.7f, 0f)));
                                Debug.Log("removed");
                                // Setting used1 closes this area, because the check above requires
                                // it to be false, and opens the mud area.
                                GameManager.Instance.used1 = true;
                            }

                            }
                        }
                    }
                }
            }
            // The mud area is x between -2.84 and 2.8, y between -3.26 and -1.32.
            if (gameObject.transform.position.x > -2.84f)
            {
                if (gameObject.transform.position.x < 2.8f)
                {
                    if (gameObject.transform.position.y > -3.26f)
                    {
                        if (gameObject.transform.position.y < -1.32f)
                        {
                            if(GameManager.Instance.used1 && !GameManager.Instance.used2)
                            {

                            if(!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }
                          
                            // Mud fades at the same 0.1 per frame as water. The click sound and
                            // particles for this area play only once it reaches zero.
                            GameObject.Find("mud").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("mud").GetComponent<SpriteRenderer>().color.a - 0.1f);
                            if (GameObject.Find("mud").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(4.5f, -1.7f, 0)));
                                Debug.Log("removed");
                                GameManager.Instance.used2 = true;
                            }

                            }
                        }
                    }
                }
            }

            // The water-2 area is x between 2 and 4, with the same y range as the mud area.
            if (gameObject.transform.position.x > 2f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -3.26f)
                    {
                        if (gameObject.transform.position.y < -1.32f)
                        {

                            // Nothing in this class clears used2, so once mud is done this area
                            // stays live until the wiper is deactivated.
                            if(GameManager.Instance.used2)
                            {

                            if(!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }
                            
                            GameObject.Find("water-2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water-2").GetComponent<SpriteRenderer>().color.a - 0.1f);
                            if (GameObject.Find("water-2").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                // Hiding the wiper ends its drag, and the jaru button takes over
                                // as the active tool. OnMouseUp never reaches an inactive object,
                                // so the release is done here first.
                                OnMouseUp();
                                gameObject.SetActive(false);
                                // These lines swap which tool button responds: the jaru button is
                                // animated and enabled, and the wiper button is disabled.
                                GameObject.Find("Main").GetComponent<Main_bath>().jarubtn.GetComponent<Animator>().enabled = true;
                                GameObject.Find("Main").GetComponent<Main_bath>().jarubtn.GetComponent<Button>().enabled = true;
                                GameObject.Find("Main").GetComponent<Main_bath>().wiperbtn.GetComponent<Button>().enabled = false;
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(2.81f, 2.66f, 0)));
                            }

                            }
                        }
                    }
                }
            }

        }
        // Jaru has two areas and no ordering flags, so they can be worked in either order. Only
        // finishing jala1 ends the tool. Every drag frame turns off the jaru button's Animator.
        if (transform.name == "jaru")
        {
            GameObject.Find("Main").GetComponent<Main_bath>().jarubtn.GetComponent<Animator>().enabled = false;

            // The jala area is x between 1.5 and 3.2, y between 0.6 and 2.46.
            if (gameObject.transform.position.x > 1.5f)
            {
                if (gameObject.transform.position.x < 3.2f)
                {
                    if (gameObject.transform.position.y > 0.6f)
                    {
                        if (gameObject.transform.position.y < 2.46f)
                        {

                            if(!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("brush").GetComponent<AudioSource>().Play();
                            }
                           
                            // The click sound and the Gud6 particles play on every frame spent in
                            // this area.
                            GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud6").GetComponent<ParticleSystem>().Play();
                            // Jala fades 0.1 per frame. Nothing gates the block below, so after
                            // alpha reaches zero it runs again on every later frame in this area
                            // and restarts the same hand tween.
                            GameObject.Find("jala").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a - 0.1f);
                            if (GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(4.53f, 1.49f, 0)));
                                Debug.Log("removed11");
                                // This is the same GameManager flag the wiper's water area sets.
                                // Within this class only the wiper branch reads it.
                                GameManager.Instance.used1 = true;
                            }
                        }


                    }

                }
            }

            // The jala1 area is x between 4.11 and 5, y between -1 and 1. Finishing it ends the
            // jaru tool whether or not jala is done.
            if (gameObject.transform.position.x > 4.11f)
            {
                if (gameObject.transform.position.x < 5f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 1f)
                        {
                            if(!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("brush").GetComponent<AudioSource>().Play();
                            }

                            GameObject.Find("jala1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("jala1").GetComponent<SpriteRenderer>().color.a - 0.1f);
                            if (GameObject.Find("jala1").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(4.53f, 1.49f, 0)));
                                Debug.Log("removed");
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud7").GetComponent<ParticleSystem>().Play();
                                OnMouseUp();
                                gameObject.SetActive(false);
                                // These lines hand over to the paint tool: the paint button is
                                // animated and enabled, and the jaru button is disabled. The hand
                                // also turns to -75 degrees about z.
                                GameObject.Find("Main").GetComponent<Main_bath>().paintbtn.GetComponent<Animator>().enabled = true;
                                GameObject.Find("Main").GetComponent<Main_bath>().paintbtn.GetComponent<Button>().enabled = true;
                                GameObject.Find("Main").GetComponent<Main_bath>().jarubtn.GetComponent<Button>().enabled = false;
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-0.21f, -1.2f, 0)));
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, -75f)));
                            }
                        }
                    }
                }
            }
        }
        // Paint has three patches that fade by 0.01 per frame, which is about a hundred frames
        // from full alpha and ten times slower than the wiper and jaru areas. There are no flags,
        // so the patches can be done in any order. Only wall3 ends the tool.
        if (transform.name == "paint")
        {
            GameObject.Find("Main").GetComponent<Main_bath>().paintbtn.GetComponent<Animator>().enabled = false;

            // The wall area is x between -1.59 and 0, y between -1.18 and 0.5.
            if (gameObject.transform.position.x > -1.59f)
            {
                if (gameObject.transform.position.x < 0f)
                {
                    if (gameObject.transform.position.y > -1.18f)
                    {
                        if (gameObject.transform.position.y < 0.5f)
                        {
                            if(!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }
                            GameObject.Find("wall").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("wall").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            // Like the jala block, this one is ungated, so it runs again on every
                            // later frame in the area once alpha is at or below zero.
                            if (GameObject.Find("wall").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud8").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(2.3f, -1.37f, 0)));
                            }


                        }


                    }

                }
            }
            // The wall1 area is x between 0.8 and 2.45, y between -1.17 and 0.2.
            if (gameObject.transform.position.x > 0.8f)
            {
                if (gameObject.transform.position.x < 2.45f)
                {
                    if (gameObject.transform.position.y > -1.17f)
                    {
                        if (gameObject.transform.position.y < 0.2f)
                        {

                            if(!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }
                            
                            GameObject.Find("wall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud9").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.17f, 0.78f, 0)));
                            }


                        }


                    }

                }
            }
            // The wall3 area is x between 3 and 5, y between 0 and 3.
            if (gameObject.transform.position.x > 3f)
            {
                if (gameObject.transform.position.x < 5f)
                {
                    if (gameObject.transform.position.y > 0f)
                    {
                        if (gameObject.transform.position.y < 3f)
                        {
                            if(!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }
                            GameObject.Find("wall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("wall3").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("wall3").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                // Deactivating the object ends its drag, after the release that
                                // OnMouseUp would no longer get. The remaining lines still run in
                                // this call because they do not depend on the object being active.
                                OnMouseUp();
                                gameObject.SetActive(false);
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud10").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                // These lines hand over to the shower tool: the shower button is
                                // animated and enabled, and the paint button is disabled.
                                GameObject.Find("Main").GetComponent<Main_bath>().Showerbtn.GetComponent<Animator>().enabled = true;
                                GameObject.Find("Main").GetComponent<Main_bath>().Showerbtn.GetComponent<Button>().enabled = true;
                                GameObject.Find("Main").GetComponent<Main_bath>().paintbtn.GetComponent<Button>().enabled = false;
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.25f, -2.23f, 0)));

                            }


                        }


                    }

                }
            }



        }
        // Every drag frame plays particles11, which OnMouseUp stops, and turns off both the
        // Animator and the Button of the shower button. As soon as the bottle is dragged, that
        // button no longer takes clicks.
        if (transform.name == "ShowerBottle")
        {
            GameObject.Find("particles11").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Main").GetComponent<Main_bath>().Showerbtn.GetComponent<Animator>().enabled = false;
            GameObject.Find("Main").GetComponent<Main_bath>().Showerbtn.GetComponent<Button>().enabled = false;

            // The first area is x between -3.69 and -1.57, y between -2.55 and -0.4. crack and
            // crack11 fade together here at 0.01 per frame, and only crack11 finishing moves the
            // hand.
            if (gameObject.transform.position.x > -3.69f)
            {
                if (gameObject.transform.position.x < -1.57f)
                {
                    if (gameObject.transform.position.y > -2.55f)
                    {
                        if (gameObject.transform.position.y < -0.4f)
                        {

                            if(!GameObject.Find("spray").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("spray").GetComponent<AudioSource>().Play();
                            }
                           
                            GameObject.Find("crack").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("crack").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("crack").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud11").GetComponent<ParticleSystem>().Play();

                                Debug.Log("removed");
                            }

                            GameObject.Find("crack11").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("crack11").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("crack11").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud12").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-0.2f, -2.12f, 0)));
                            }

                        }


                    }

                }
            }

            // The crack1 area is x between -0.6 and 1.6, y between -1 and 0.6.
            if (gameObject.transform.position.x > -0.6f)
            {
                if (gameObject.transform.position.x < 1.6f)
                {
                    if (gameObject.transform.position.y > -1)
                    {
                        if (gameObject.transform.position.y < 0.6f)
                        {
                            if(!GameObject.Find("spray").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("spray").GetComponent<AudioSource>().Play();
                            }
                            GameObject.Find("crack1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("crack1").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("crack1").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud13").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(4.11f, -2.09f, 0)));
                            }


                        }


                    }

                }
            }

            // The last area is x between 2 and 5, y between -2 and 1.6. Six sprites fade here
            // together: crack2 and g1 to g4.
            if (gameObject.transform.position.x > 2f)
            {
                if (gameObject.transform.position.x < 5f)
                {
                    if (gameObject.transform.position.y > -2f)
                    {
                        if (gameObject.transform.position.y < 1.6f)
                        {
                            if(!GameObject.Find("spray").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("spray").GetComponent<AudioSource>().Play();
                            }
                            GameObject.Find("crack2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("crack2").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("crack2").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud14").GetComponent<ParticleSystem>().Play();
                                Debug.Log("removed");
                                // The next button is activated when crack2 reaches zero, whatever
                                // state g1 to g4 are in.
                                GameObject.Find("Main").GetComponent<Main_bath>().btnNext.gameObject.SetActive(true);

                            }
                            // When g1, g2 and g3 reach zero, they only log.
                            GameObject.Find("g1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("g1").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("g1").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                Debug.Log("removed");
                            }

                            GameObject.Find("g2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("g2").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("g2").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                Debug.Log("removed");
                            }

                            GameObject.Find("g3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("g3").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            if (GameObject.Find("g3").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                Debug.Log("removed");
                            }

                            GameObject.Find("g4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("g4").GetComponent<SpriteRenderer>().color.a - 0.01f);
                            // g4 reaching zero ends the bottle. If all six sprites start at the
                            // same alpha, they hit zero on the same frame, and crack2's block runs
                            // earlier in that frame.
                            if (GameObject.Find("g4").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                OnMouseUp();
                                gameObject.SetActive(false);
                                Debug.Log("removed");
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud15").GetComponent<ParticleSystem>().Play();
                                // A sorting order of -1 draws the hand behind sprites with a
                                // higher order.
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -1;
                            }

                        }


                    }

                }
            }
        }
    }

    /// <summary>
    /// A released object snaps back to the position saved on grab, unless its step placed it
    /// (isDrag cleared): its tween carries it to its spot, and may have finished already.
    /// </summary>
    void OnMouseUp()
    {
        // This also runs when called directly before a finished tool is deactivated, so the cursor
        // hidden on grab is always shown again.
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        if (transform.name == "ShowerBottle")
        {
            // This stops the spray particles that the ShowerBottle drag restarts on every frame.
            GameObject.Find("particles11").GetComponent<ParticleSystem>().Stop();
        }
        if (isDrag)
            gameObject.transform.position = GameManager.Instance.is_old_position;
        // Clearing the flag here means each grab starts fresh, because OnMouseDown sets it again.
        isDrag = false;
    }


    /// <summary>
    /// This and the next three methods each hide one sink sprite by disabling its renderer. The
    /// object stays active, so GameObject.Find can still reach it.
    /// </summary>
    public void slayer()
    {
        GameObject.Find("sink-layer").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void wrinkle()
    {
        GameObject.Find("sink-wrinkle").GetComponent<SpriteRenderer>().enabled = false;

    }
    public void sfull()
    {
        GameObject.Find("sink-water-layer").GetComponent<SpriteRenderer>().enabled = false;

    }
    public void sWater()
    {
        GameObject.Find("sink-water").GetComponent<SpriteRenderer>().enabled = false;

    }
    /// <summary>
    /// This is the last sink stage, run 5 seconds after the sink button is dragged.
    /// </summary>
    public void handShow()
    {
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-1.92f, -0.02f, 0)));
    }
    /// <summary>
    /// This and the next three methods hide the bath sprites the same way the sink methods do, run
    /// at 1 to 4 seconds after the bath wall is dragged.
    /// </summary>
    public void blayer()
    {
        GameObject.Find("bath-layer").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void bwrinkle()
    {
        GameObject.Find("bath-wrinkle").GetComponent<SpriteRenderer>().enabled = false;

    }
    public void bfull()
    {
        GameObject.Find("bath-water-layer").GetComponent<SpriteRenderer>().enabled = false;

    }
    public void bWater()
    {
        GameObject.Find("bath-water").GetComponent<SpriteRenderer>().enabled = false;

    }
    /// <summary>
    /// Run by Invoke("wiper") at 5 seconds after the bath wall is dragged. It re-enables the wiper
    /// button's Animator, which each wiper drag frame turns off, makes the button clickable, and
    /// moves the hand and turns it to 90 degrees about z.
    /// </summary>
    public void wiper()
    {
        GameObject.Find("Main").GetComponent<Main_bath>().wiperbtn.GetComponent<Animator>().enabled = true;
        GameObject.Find("Main").GetComponent<Main_bath>().wiperbtn.GetComponent<Button>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.58f, -1.22f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0f, 0f, 90f)));
    }

}
