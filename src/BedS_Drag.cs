/*
 * Drag-and-drop handler for the items in a bedroom scene. OnMouseDown records the grab offset and
 * the press position, OnMouseDrag moves the item under the cursor every frame and checks whether
 * it has reached the target zone for its tag or name, and OnMouseUp sends it back unless a step
 * has claimed it. Finishing a step switches on the colliders, animators or sprites of the next
 * item, so the scene runs as a fixed chain: kora pieces, toys, dresses, pink1, green1, brown1,
 * takia, tv, remote, phone2, jaru, paint and window. The press position and the progress counters
 * live on GameManager.Instance, so every instance of this component shares them. isDrag links the
 * three callbacks: it is set on press, cleared when a step succeeds, and read on release to decide
 * whether to snap back.
 */
using UnityEngine;
using System;

public class BedS_Drag : MonoBehaviour
{
    /// <summary>
    /// Never assigned in this class, so its z is 0 in every ScreenToWorldPoint call below; the grab
    /// offset takes up the depth difference that results.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Item position minus the cursor's world point at press time. It is added back on each drag
    /// frame so the item keeps the grip point under the cursor instead of jumping its pivot onto
    /// the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// True from press until a step claims the item. While true, a step can still fire, and
    /// OnMouseUp returns the item to its press position.
    /// </summary>
    bool isDrag;
    /// <summary>
    /// These are raised on press, on every drag frame and on release, each only when something has
    /// subscribed.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Unity calls this only when the button goes down over this object's collider, so an item with
    /// a disabled collider can't be picked up; switching a collider on is how each step unlocks the
    /// next item.
    /// </summary>
    void OnMouseDown(){
        // Example with a camera at z = -10: if the cursor maps to (-1.3, 0.2, -10) and the item
        // sits at (-1, 0, 0), the offset is (0.3, -0.2, 10).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        
        // Hidden only while dragging; OnMouseUp shows it again.
        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();
        // GameObject.Find returns null for a name that is missing or inactive, and the chained
        // GetComponent would then throw. Every named object in this class must therefore be
        // present and active when its line runs.
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // Arms the step checks in OnMouseDrag and the snap-back in OnMouseUp.
        isDrag = true;


        // Only the paint item gets this extra sound on press.
        if (gameObject.transform.name == "paint")
        {
            GameObject.Find("rubing").GetComponent<AudioSource>().Play();
        }

        // Stores the press position in GameManager, so OnMouseUp can send the item back there.
        GameManager.Instance.is_old_position = gameObject.transform.position;




    }

    /// <summary>
    /// Unity calls this every frame while the button stays held after a press on this object. Each
    /// zone test below therefore runs once per frame, and each fading step advances one notch per
    /// frame.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Continuing the example: if the cursor now maps to (0.7, 1.2, -10), the result is (1.0,
        // 1.0, 0). The item moved by the same delta as the cursor, and its z returned to 0.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // The move happens before the step checks, so the zone tests below read this frame's
        // position.
        transform.position = curPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();







        // Kora zone, with strict bounds: x between -4.74 and -2.84, y between -2.8 and 0.5. For
        // example, (-3.5, -1) passes, while x = -2.84 exactly fails.
        if (gameObject.transform.tag == "kora")
        {
            if (gameObject.transform.position.x > -4.74f)
            {
                if (gameObject.transform.position.x < -2.84f)
                {
                    if (gameObject.transform.position.y > -2.8f)
                    {
                        if (gameObject.transform.position.y < 0.5f)
                        {
                            // After this flag is cleared, later frames inside the zone skip the
                            // block, so one press can place a piece only once.
                            if (isDrag == true)
                            {
                                isDrag = false;

                                // The tween moves the piece into its slot over time; with isDrag
                                // now false, OnMouseUp will not pull it back.
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.96f ,-1.97f,0 )));

                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                // Draws the placed piece at sorting order 5.
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
                                // Off once placed, so the piece can't be dropped and counted again.
                                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                // Shared counter across all kora pieces.
                                GameManager.Instance.koraCount++;
                                // Compared with ==, so the block fires only on the increment that
                                // reaches exactly 7, which is the seventh piece placed.
                                if (GameManager.Instance.koraCount == 7)
                                {
                                    // Moves the hand to (-3.06, -0.81), which lies inside the toys
                                    // zone checked below.
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.06f,-0.81f,0)));
GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                    // Each of these names is looked up while still active; once
                                    // hidden, a later Find for it would return null.
                                    GameObject.Find("kora").SetActive(false);
                                    GameObject.Find("kora1").SetActive(false);
                                    GameObject.Find("kora2").SetActive(false);
                                    GameObject.Find("kora3").SetActive(false);
                                    GameObject.Find("kora4").SetActive(false);
                                    GameObject.Find("kora5").SetActive(false);
                                    GameObject.Find("kora6").SetActive(false);
                                    GameObject.Find("basket").SetActive(false);
                                    GameObject.Find("basket-front").SetActive(false);
                                    // Unlocks six toys, toy through toy5, which matches the
                                    // toysCount == 6 check further down.
                                    GameObject.Find("toy").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("toy1").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("toy2").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("toy3").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("toy4").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("toy5").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("toy").GetComponent<BoxCollider2D>().enabled = true;
                                    GameObject.Find("toy1").GetComponent<BoxCollider2D>().enabled = true;
                                    GameObject.Find("toy2").GetComponent<BoxCollider2D>().enabled = true;
                                    GameObject.Find("toy3").GetComponent<BoxCollider2D>().enabled = true;
                                    GameObject.Find("toy4").GetComponent<BoxCollider2D>().enabled = true;
                                    GameObject.Find("toy5").GetComponent<BoxCollider2D>().enabled = true;
                                }
                            }
                          
                            

                        }
                    }
                }
            }
        }

        // Toys zone: x between -4.74 and -2.28, y between -2.5 and 0.8. It is wider to the right
        // and higher up than the kora zone.
        if (gameObject.transform.tag == "toys")
        {
            if (gameObject.transform.position.x > -4.74f)
            {
                if (gameObject.transform.position.x < -2.28f)
                {
                    if (gameObject.transform.position.y > -2.5f)
                    {
                        if (gameObject.transform.position.y < 0.8f)
                        {
                            if (isDrag == true)
                            {


                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();

                                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                // Stops the toy's own animation before it is tweened into place.
                                gameObject.GetComponent<Animator>().enabled = false;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.16f,-1.81f,0)));


                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
                                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                // Shared counter for all toys, incremented once per toy because
                                // isDrag and the collider are both cleared.
                                GameManager.Instance.toysCount++;
                                // The sixth toy unlocks dress-1 and turns the hand upright.
                                if (GameManager.Instance.toysCount == 6)
                                {
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0,0,0)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.37f,0.88f,0)));


                                    GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("dress-1").GetComponent<Animator>().enabled = true;
                                    GameObject.Find("dress-1").GetComponent<BoxCollider2D>().enabled = true;
                                }
                            }

                        }
                    }
                }
            }
        }

        // Same zone as the toys. Success swaps the dragged item for the dress-11 sprite and
        // unlocks dress-2.
        if (gameObject.transform.tag == "dress")
        {
            if (gameObject.transform.position.x > -4.74f)
            {
                if (gameObject.transform.position.x < -2.28f)
                {
                    if (gameObject.transform.position.y > -2.5f)
                    {
                        if (gameObject.transform.position.y < 0.8f)
                        {
                            if (isDrag == true)
                            {
                                isDrag = false;

                                // OnMouseUp never reaches an object made inactive during its own
                                // drag, so the release is done here first; the rest of the block
                                // still finishes this frame.
                                OnMouseUp();
                                // Once inactive, this object gets no further drag frames, so the
                                // step can't repeat.
                                gameObject.SetActive(false);


                                GameObject.Find("dress-11").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("dress-2").GetComponent<Animator>().enabled = true;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("dress-2").GetComponent<BoxCollider2D>().enabled = true;
                            }
                          
                        }
                    }
                }
            }
        }

        // Same zone as the dress step. Success shows dress-22 and unlocks pink1 with its sprite,
        // animator and collider.
        if (gameObject.transform.tag == "dress2")
        {
            if (gameObject.transform.position.x > -4.74f)
            {
                if (gameObject.transform.position.x < -2.28f)
                {
                    if (gameObject.transform.position.y > -2.5f)
                    {
                        if (gameObject.transform.position.y < 0.8f)
                        {
                            if (isDrag == true)
                            {
                                isDrag = false;

                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                                // Releases first and then hides the item, in the same order as the
                                // dress step.
                                OnMouseUp();
                                gameObject.SetActive(false);
                                GameObject.Find("dress-22").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("pink1").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("pink1").GetComponent<Animator>().enabled = true;
                                GameObject.Find("pink1").GetComponent<BoxCollider2D>().enabled = true;



                                    // Turns the hand to 180 degrees and moves it toward the pink1
                                    // area.
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 180)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-1.59f, -0.23f, 0)));


                            }
                        }
                    }
                }
            }
        }


        // Matched by name, not tag. The zone is x between -1.48 and 0.28, y between -0.9 and 0.51,
        // and green1 and brown1 use the same zone.
        if (gameObject.transform.name == "pink1")
        {
            if (gameObject.transform.position.x > -1.48f)
            {
                if (gameObject.transform.position.x < 0.28f)
                {
                    if (gameObject.transform.position.y > -0.9f)
                    {
                        if (gameObject.transform.position.y < 0.51f)
                        {
                            if (isDrag == true)
                            {
                                isDrag = false;

                                // Release, then hide; the matching sprite "pink" appears and
                                // green1 is unlocked.
                                OnMouseUp();
                                gameObject.SetActive(false);
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("green1").GetComponent<Animator>().enabled = true;
                                GameObject.Find("green1").GetComponent<BoxCollider2D>().enabled = true;

                            }
                        }
                    }
                }
            }
        }


        // Same zone and pattern as pink1: success shows "green" and unlocks brown1.
        if (gameObject.transform.name == "green1")
        {
            if (gameObject.transform.position.x > -1.48f)
            {
                if (gameObject.transform.position.x < 0.28f)
                {
                    if (gameObject.transform.position.y > -0.9f)
                    {
                        if (gameObject.transform.position.y < 0.51f)
                        {
                            if (isDrag == true)
                            {
                                isDrag = false;

                                OnMouseUp();
                                gameObject.SetActive(false);
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("brown1").GetComponent<Animator>().enabled = true;
                                GameObject.Find("brown1").GetComponent<BoxCollider2D>().enabled = true;

                            }
                        }
                    }
                }
            }
        }

        // Same zone and pattern again: success shows "brown" and unlocks takia.
        if (gameObject.transform.name == "brown1")
        {
            if (gameObject.transform.position.x > -1.48f)
            {
                if (gameObject.transform.position.x < 0.28f)
                {
                    if (gameObject.transform.position.y > -0.9f)
                    {
                        if (gameObject.transform.position.y < 0.51f)
                        {
                            if (isDrag == true)
                            {
                                isDrag = false;

                                OnMouseUp();
                                gameObject.SetActive(false);
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("brown").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("takia").GetComponent<Animator>().enabled = true;
                                GameObject.Find("takia").GetComponent<BoxCollider2D>().enabled = true;
                                // Points the hand at 90 degrees and moves it to (3.64, -0.01),
                                // which lies inside the takia zone below.
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0,0,90)));
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.64f, -0.01f, 0)));

                            }
                        }
                    }
                }
            }
        }

        // Takia zone: x between 2.3 and 4.58, y between -1.62 and 0.3. Unlike the three steps
        // before it, the item stays visible and is tweened to (3.55, -0.82).
        if (gameObject.transform.name == "takia")
        {
            if (gameObject.transform.position.x > 2.3f)
            {
                if (gameObject.transform.position.x < 4.58f)
                {
                    if (gameObject.transform.position.y > -1.62f)
                    {
                        if (gameObject.transform.position.y < 0.3f)
                        {
                            if (isDrag == true)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
                                // Stops takia's animation and locks it so it can't be dragged
                                // again, then unlocks tv.
                                GameObject.Find("takia").GetComponent<Animator>().enabled = false;
                                GameObject.Find("takia").GetComponent<BoxCollider2D>().enabled = false;
                                GameObject.Find("tv").GetComponent<BoxCollider2D>().enabled = true;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.55f,-0.82f,0)));

                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0,0,0)));
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.11f,0.89f,0)));


                            }
                        }
                    }
                }
            }
        }
        // No zone check and no isDrag check, so the first drag frame completes this step. isDrag
        // stays true, so on release the tv returns to its press position.
        if (gameObject.transform.name == "tv")
        {
            GameObject.Find("tv").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("remote").GetComponent<BoxCollider2D>().enabled = true;
            // Rotates the tv back to zero rotation.
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0,0,0)));
            GameObject.Find("remote").GetComponent<Animator>().enabled = true;
        }
        // Also completes on the first drag frame. Unlike tv, it clears isDrag, so the tween to
        // (1.74, 0.015) is not undone on release.
        if (gameObject.transform.name == "remote")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play();
            GameObject.Find("remote").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.74f,0.015f,0)));
            GameObject.Find("remote").GetComponent<Animator>().enabled = false;
          
            // Shows the screen sprite and unlocks phone2.
            GameObject.Find("screen").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("phone2").GetComponent<BoxCollider2D>().enabled = true;

            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0,0,20)));
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.15f,0.02f,0)));


        }


        // Completes on the first drag frame, like remote: it locks itself, clears isDrag and
        // tweens to (0.15, 0.19) at 35 degrees.
        if (gameObject.transform.name == "phone2")
        {
            GameObject.Find("phone2").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.15f,0.19f,0)));
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0,0,35)));
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud6").GetComponent<ParticleSystem>().Play();
            // jarubtn is a field on the bedRoom component of "main". Both its Animator and its UI
            // Button component are switched on here.
            GameObject.Find("main").GetComponent<bedRoom>().jarubtn.GetComponent<Animator>().enabled = true;
            GameObject.Find("main").GetComponent<bedRoom>().jarubtn.GetComponent<UnityEngine.UI.Button>().enabled = true;

            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0,0,-90)));
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.62f,-0.08f,0)));
        }

        // Three zones are checked every frame, and they are not exclusive. (1.0, 1.0) lies in the
        // first and second zones, so jala and jala2 both fade on that frame; (2.0, 1.0) lies in
        // the second and third.
        if (gameObject.transform.name == "jaru")
        {
            // Runs on every drag frame, whatever the position.
            GameObject.Find("main").GetComponent<bedRoom>().jarubtn.GetComponent<Animator>().enabled = false;
            if (gameObject.transform.position.x > -3.3f)
            {
                if (gameObject.transform.position.x < 1.3f)
                {
                    if (gameObject.transform.position.y > 0.17f)
                    {
                        // Stops once jala is gone, so its completion runs once.
                        if (gameObject.transform.position.y < 2.18f && GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a > 0)
                        {
                            // Checks isPlaying so the sound isn't restarted every frame while the
                            // item stays in the zone.
                            if (!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("brush").GetComponent<AudioSource>().Play();
                            }


                            // Logs on every frame spent in the zone.
                            Debug.Log("enter");


                            // Lowers alpha by 0.01 per frame, so a fully opaque sprite takes about
                            // 100 frames in the zone. RGB is forced to white, replacing any tint.
                            GameObject.Find("jala").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a - 0.01f);

                            // Reached on the frame the fade drops to zero or below. jala stays
                            // enabled but transparent, unlike jala2 below.
                            if (GameObject.Find("jala").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.99f,0.49f,0)));
                                Debug.Log("removed");

                            }


                        }
                    }
                }
            }

            // Second zone: x between 0.29 and 2.7, y between 0.67 and 2.5. It is guarded by
            // jala2's alpha, like the first zone.
            if (gameObject.transform.position.x > 0.29f)
            {
                if (gameObject.transform.position.x < 2.7f)
                {
                    if (gameObject.transform.position.y > 0.67f)
                    {
                        if (gameObject.transform.position.y < 2.5f && GameObject.Find("jala2").GetComponent<SpriteRenderer>().color.a > 0)
                        {
                            if (!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("brush").GetComponent<AudioSource>().Play();
                            }


                            Debug.Log("enter");


                            // Same 0.01-per-frame fade as jala.
                            GameObject.Find("jala2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("jala2").GetComponent<SpriteRenderer>().color.a - 0.01f);

                            if (GameObject.Find("jala2").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                // Also turns the renderer off once the fade is done.
                                GameObject.Find("jala2").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                
                                
                                // Gud8 starts here, and the third zone stops it again on each of
                                // its frames.
                                GameObject.Find("Gud8").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(2.51f,-0.62f,0)));
                                Debug.Log("removed11");

                            }


                        }
                    }
                }
            }
            // Third zone: x between 1.3 and 5, y between -0.62 and 3.3. It has no alpha guard and
            // doesn't wait for jala or jala2. Clearing dust is what finishes this step.
            if (gameObject.transform.position.x > 1.3f)
            {
                if (gameObject.transform.position.x < 5f)
                {
                    if (gameObject.transform.position.y > -0.62f)
                    {
                        if (gameObject.transform.position.y < 3.3f)
                        {
                            if (!GameObject.Find("brush").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("brush").GetComponent<AudioSource>().Play();
                            }


                            Debug.Log("enter");
                            // Stopped on every frame in this zone.
                            GameObject.Find("Gud8").GetComponent<ParticleSystem>().Stop();

                            // Dust fades at the same 0.01 per frame.
                            GameObject.Find("dust").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dust").GetComponent<SpriteRenderer>().color.a - 0.01f);

                            if (GameObject.Find("dust").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                // Stops the looping brush sound, since no later frame will run.
                                GameObject.Find("brush").GetComponent<AudioSource>().Stop();
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();

                                GameObject.Find("Gud9").GetComponent<ParticleSystem>().Play();
                                // Unlocks the paint button through the bedRoom component's
                                // paintbtn field.
                                GameObject.Find("main").GetComponent<bedRoom>().paintbtn.GetComponent<Animator>().enabled = true;
                                GameObject.Find("main").GetComponent<bedRoom>().paintbtn.GetComponent<UnityEngine.UI.Button>().enabled = true;
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.99f,0.49f,0)));

                                // Release, then hide. The inactive item gets no more drag frames,
                                // so this completion runs once.
                                OnMouseUp();
                                gameObject.SetActive(false);
                                Debug.Log("removed");

                            }

                        }
                    }
                }
            }
        }

        // Paint step: the wall1 zone matches jaru's first zone, but the fade is 0.1 per frame, so
        // about 10 frames clear it.
        if (gameObject.transform.name == "paint")
        {
            // Turns the paint button's animator and Button off on every drag frame.
            GameObject.Find("main").GetComponent<bedRoom>().paintbtn.GetComponent<Animator>().enabled = false;
            GameObject.Find("main").GetComponent<bedRoom>().paintbtn.GetComponent<UnityEngine.UI.Button>().enabled = false;

            if (gameObject.transform.position.x > -3.3f)
            {
                if (gameObject.transform.position.x < 1.3f)
                {
                    if (gameObject.transform.position.y > 0.17f)
                    {
                        if (gameObject.transform.position.y < 2.18f && GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a > 0)
                        {
                            // Played only when not already playing, so the loop isn't restarted
                            // each frame.
                            if (!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }


                            Debug.Log("enter");


                            // Lowers alpha by 0.1 per frame, with RGB forced to white.
                            GameObject.Find("wall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a - 0.1f);

                            // Fires on the frame the fade drops to zero or below. The alpha guard
                            // above then keeps the block from running again.
                            if (GameObject.Find("wall1").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud10").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(0.99f,0.49f,-90)));
                                Debug.Log("removed");

                            }


                        }
                    }
                }
            }

            // wall2 zone: x between 0.4 and 1.7, y between 0.9 and 2.5. It has no alpha guard and
            // overlaps the wall1 zone where x is between 0.4 and 1.3 and y between 0.9 and 2.18,
            // so both walls fade there together. Clearing wall2 ends the step whether or not wall1
            // is done.
            if (gameObject.transform.position.x > 0.4f)
            {
                if (gameObject.transform.position.x < 1.7f)
                {
                    if (gameObject.transform.position.y > 0.9f)
                    {
                        if (gameObject.transform.position.y < 2.5f)
                        {
                            if (!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }


                            Debug.Log("enter");


                            GameObject.Find("wall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("wall2").GetComponent<SpriteRenderer>().color.a - 0.1f);

                            if (GameObject.Find("wall2").GetComponent<SpriteRenderer>().color.a <= 0)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Stop();

                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(1.65f,1.44f,0)));
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0,0,180)));


                                // Unlocks the window, the last item in the chain.
                                GameObject.Find("window").GetComponent<BoxCollider2D>().enabled = true;
                                Debug.Log("removed");
                                // Release, then hide the paint item, so this completion can't
                                // repeat.
                                OnMouseUp();
                                gameObject.SetActive(false);
                            }


                        }
                    }
                }
            }
        }

        // Completes on the first drag frame. The window locks itself, rotates to zero, hides the
        // hand and shows nextBtn. isDrag stays true, so on release the window returns to its press
        // position.
        if (gameObject.transform.name == "window")
        {
            GameObject.Find("window").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud11").GetComponent<ParticleSystem>().Play();
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0,0,0)));

            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // nextBtn is reached through the bedRoom component on "main" and is activated here.
            GameObject.Find("main").GetComponent<bedRoom>().nextBtn.gameObject.SetActive(true);
        }


    }
    /// <summary>
    /// Restores the cursor, raises ActionUpEvent and sends the item back to where it was pressed,
    /// unless its step placed it (isDrag cleared): its snap tween carries it to its slot, and may
    /// have finished already.
    /// </summary>
    void OnMouseUp()
    {
        
        // Also called directly from the completed steps in OnMouseDrag, just before they hide the
        // item.
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        // When a completed step calls this, isDrag is already false, so only the cursor and the
        // event take effect.
        if (isDrag)
            gameObject.transform.position = GameManager.Instance.is_old_position;
        // Cleared in every case, so a later drag frame can't fire a step without a new press.
        isDrag = false;

    }


}
