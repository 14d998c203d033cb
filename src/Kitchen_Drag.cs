/*
 * Runs a dish-washing sequence of sprites dragged with the mouse. Each instance follows the cursor
 * while pressed, and OnMouseDrag branches on the object's name to run that object's step. Steps
 * hand on to each other in two ways: by turning on the next object's BoxCollider2D, so that only
 * the current item answers the mouse, and by timed Invoke calls into the public helpers further
 * down. State shared across instances lives in GameManager.Instance: potCount, potsPlaced, Cup1,
 * used1 and is_old_position. On release, OnMouseUp puts an object back at its press position
 * unless its step cleared isDrag and turned off its collider.
 */
using System;
using UnityEngine;

/// <summary>
/// One copy sits on every draggable object. The object's name in the scene picks which branch of
/// OnMouseDrag runs, so renaming an object in the scene changes its behaviour.
/// </summary>
public class Kitchen_Drag : MonoBehaviour
{
   
    //각 오브젝트별 순서 스크립트 ActionDownEvent는 마우스 드래그 시작할때 동작할 함수를 관리
    public event Action ActionDownEvent;

    //각 오브젝트별 순서 스크립트 ActionMoveEvent는 마우스 드래그 중일 때 동작할 함수를 관리
    public event Action ActionMoveEvent;

    //각 오브젝트별 순서 스크립트 ActionUpEvent는 마우스 드래그 끝났을 때 동작할 함수를 관리
    public event Action ActionUpEvent;

    
    /// <summary>
    /// Only the z of screenPoint is read. It is the depth handed to ScreenToWorldPoint on press and
    /// on every drag frame, so both calls map the cursor at the same depth.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// This is the world-space gap between the object's pivot and the point that was grabbed.
    /// Adding it back each frame keeps the grab point under the cursor.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Set on press and cleared by the step that completes. The place-in-box branches check it, so
    /// their work and their counter increments run once per press, not once per frame.
    /// </summary>
    private bool isDrag;
    void OnMouseDown()
    {


        
        // Example: object at (1, 0) and cursor at world (0.5, 0.2) gives an offset of (0.5, -0.2).
        // Moving the cursor to (2, 1) later puts the object at (2.5, 0.8).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        //커서 감춤
        Cursor.visible = false;

        //다른 스크립트에서 ActionDownEvent를 사용한 함수가 있다면 해당 함수
        if (ActionDownEvent != null)
            ActionDownEvent();

        // GameObject.Find returns null when no active object has the name, so every lookup in this
        // class needs that object active in the scene. Items are hidden by switching off their
        // SpriteRenderer, which keeps them findable.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        isDrag = true;
        // GameManager holds one slot for this, so each press on any object overwrites the position
        // that OnMouseUp later restores.
        GameManager.Instance.is_old_position = gameObject.transform.position;

    }

    /// <summary>
    /// Called every frame while the button is held after a press on this object's collider. The
    /// object is moved first and the name branches run afterwards, so their box tests see this
    /// frame's position.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        transform.position = currentPosition;
        if (ActionMoveEvent != null)
            ActionMoveEvent();


        // Drop test for a dirty dish. The pivot must lie strictly inside x -1.79..1.35 and y
        // -3..-1.5. Each frame outside the box only moves the object.
        if (transform.name == "glass")
        {
            // The dish is re-parented under Kitchen_Main on every drag frame.
            gameObject.transform.parent = GameObject.Find("Kitchen_Main").transform;
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.35f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f)
                        {
                            // Guarded by isDrag so potCount rises only once per press. Turning off
                            // the collider below means this dish can't be pressed again.
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                // potCount counts dishes dropped into the box. The sponge and
                                // water1 branches read it to choose which mud sprite to hide and
                                // which clean dish to release: 1 is glass, 2 is bowl, 3 is pot, 4
                                // is cup.
                                GameManager.Instance.potCount++;

                                // Swaps the dirty sprites for the separate "glass1" and
                                // "glass-mud1" objects. Those are the ones the later steps work
                                // with.
                                GameObject.Find("glass").GetComponent<BoxCollider2D>().enabled = false;
                                GameObject.Find("glass").GetComponent<Animator>().enabled = false;
                                GameObject.Find("glass").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("glass-mud").GetComponent<SpriteRenderer>().enabled = false;

                                GameObject.Find("glass1").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("glass-mud1").GetComponent<SpriteRenderer>().enabled = true;

                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.66f, -1.66f, 0)));
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-4.47f, 0.57f, 0f)));
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));
                                // Turning on the soap's collider makes it the next draggable item.
                                GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = true;
                            }
                        }
                    }
                }
            }
            
            
        }
        // Same drop box and swap as the glass, for the second dish. It also shows the bubble
        // sprite as soon as dragging starts.
        if (transform.name == "bowl")
        {
            gameObject.transform.parent = GameObject.Find("Kitchen_Main").transform;
            GameObject.Find("bubble").GetComponent<SpriteRenderer>().enabled = true;
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.35f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                GameManager.Instance.potCount++;

                                GameObject.Find("bowl").GetComponent<BoxCollider2D>().enabled = false;
                                GameObject.Find("bowl").GetComponent<Animator>().enabled = false;
                                GameObject.Find("bowl").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("bowl-mud").GetComponent<SpriteRenderer>().enabled = false;

                                GameObject.Find("bowl1").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("bowl1-mud").GetComponent<SpriteRenderer>().enabled = true;

                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.66f, -1.66f, 0)));
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-4.47f, 0.57f, 0f)));
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));
                                GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = true;
                            }
                        }
                    }
                }
            }
            
            
        }
        // Third dish, with the same box and the same swap to "pot1" and "pot1-mud".
        if (transform.name == "pot")
        {
            gameObject.transform.parent = GameObject.Find("Kitchen_Main").transform;
            GameObject.Find("bubble").GetComponent<SpriteRenderer>().enabled = true;
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.35f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                GameManager.Instance.potCount++;

                                GameObject.Find("pot").GetComponent<BoxCollider2D>().enabled = false;
                                GameObject.Find("pot").GetComponent<Animator>().enabled = false;
                                GameObject.Find("pot").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("pot-mud").GetComponent<SpriteRenderer>().enabled = false;

                                GameObject.Find("pot1").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("pot1-mud").GetComponent<SpriteRenderer>().enabled = true;

                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.66f, -1.66f, 0)));
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-4.47f, 0.57f, 0f)));
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));
                                GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = true;
                            }
                        }
                    }
                }
            }
        }
        // Fourth dish, with the same box. Once this one is dropped, potCount reaches 4, which the
        // sponge branch reads to set Cup1.
        if (transform.name == "cup")
        {
            gameObject.transform.parent = GameObject.Find("Kitchen_Main").transform;
            GameObject.Find("bubble").GetComponent<SpriteRenderer>().enabled = true;
            if (gameObject.transform.position.x > -1.79f)
            {
                if (gameObject.transform.position.x < 1.35f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -1.5f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                GameManager.Instance.potCount++;

                                GameObject.Find("cup").GetComponent<BoxCollider2D>().enabled = false;
                                GameObject.Find("cup").GetComponent<Animator>().enabled = false;
                                GameObject.Find("cup").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("cup-mud").GetComponent<SpriteRenderer>().enabled = false;

                                GameObject.Find("cup1").GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("cup1-mud").GetComponent<SpriteRenderer>().enabled = true;

                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.66f, -1.66f, 0)));
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-4.47f, 0.57f, 0f)));
                                iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));
                                GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = true;
                            }
                        }
                    }
                }
            }

               
        }
        // Any drag on the soap runs this branch every frame, asking for the same tweens again and
        // queuing one more shampooOut each time; the first of them, one second in, ends the drag.
        if (transform.name == "shampo")
        {
            // Tweens the hand to the dish, turns the soap to an upright 90° roll and turns the
            // hand slightly.
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-0.02f, 1.1f, 0f)));
            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 180, 90)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 85)));

            // Starts the sponge animator and stops the soap's animator.
            GameObject.Find("sponch").GetComponent<Animator>().enabled = true;
            GameObject.Find("shampo").GetComponent<Animator>().enabled = false;
            
            Invoke("shampooOut", 1f);
            
        }



        // Scrubbing. Every drag frame of the sponge sends the soap to its corner, but rubbing only
        // counts while the sponge pivot lies inside x -1.26..-0.01 and y -2.68..-1.44.
        if (transform.name == "sponch")
        {
            iTween.MoveTo(GameObject.Find("shampo"), iTween.Hash("position", new Vector3(-4.51f, -1.87f, 0f)));

            if (gameObject.transform.position.x > -1.26f)
            {
                if (gameObject.transform.position.x < -0.01f)
                {
                    if (gameObject.transform.position.y > -2.68f)
                    {
                        if (gameObject.transform.position.y < -1.44f)
                        {
                            // The isPlaying checks stop the rub and click sounds from restarting
                            // on every frame the sponge stays in the box.
                            if (!GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("rubing").GetComponent<AudioSource>().Play();
                            }
                            // Clearing isDrag here doesn't gate the rub. The collider is still on,
                            // though, so releasing mid-rub puts the sponge back at its press
                            // position.
                            isDrag = false;
                            if (!GameObject.Find("click1").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                            }
                            GameObject.Find("sponch").GetComponent<SpriteRenderer>().sortingOrder = 6;
                            GameObject.Find("sponch").GetComponent<Animator>().enabled = false;

                            //거품 색 바꿔주기
                            GameObject.Find("bubble").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("bubble").GetComponent<SpriteRenderer>().color.a + 0.04f);
                            // This block also runs again on every later frame in the box while the
                            // alpha stays at or above 1.
                            if (GameObject.Find("bubble").GetComponent<SpriteRenderer>().color.a >= 1)
                            {
                                GameObject.Find("liquid").GetComponent<SpriteRenderer>().enabled = false;
                                GameObject.Find("sponch").GetComponent<SpriteRenderer>().sortingOrder = 3;
                                Debug.Log("value pot count" + GameManager.Instance.potCount);


                                // potCount tells which dish is in the box. Since the dishes are
                                // released in the order glass, bowl, pot, cup, counts 1 to 4 map
                                // to their mud sprites in that order.
                                if (GameManager.Instance.potCount== 1)
                                {
                                    Debug.Log("removeMud");
                                    GameObject.Find("glass-mud1").GetComponent<SpriteRenderer>().enabled = false;
                                }
                                if (GameManager.Instance.potCount == 2)
                                {
                                    GameObject.Find("bowl1-mud").GetComponent<SpriteRenderer>().enabled = false;
                                }
                                if (GameManager.Instance.potCount== 3)
                                {
                                    GameObject.Find("pot1-mud").GetComponent<SpriteRenderer>().enabled =false;
                                }
                                if (GameManager.Instance.potCount== 4)
                                {
                                    GameObject.Find("cup1-mud").GetComponent<SpriteRenderer>().enabled = false;
                                    // Cup1 is the flag that lets the clean cup's drag branch run.
                                    GameManager.Instance.Cup1 = true;
                                }

                                // The tap handle becomes draggable next. One second later
                                // sponchBack turns off the sponge's collider and sends it home.
                                GameObject.Find("handle").GetComponent<BoxCollider2D>().enabled = true;
                                Invoke("sponchBack", 1f);

                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-2.66f, -0.69f, 0)));
                                Debug.Log("bubble");
                                
                            }

                        }
                    }
                }
            }
        }

        //------------------2nd----------------
        if (transform.name == "glass1")
        {
            // The clean-dish branches have no box test. The first drag frame on the dish tweens it
            // to its rack spot and frees the next dirty dish (glass1 frees bowl, bowl1 frees pot,
            // pot1 frees cup).
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(2.53f, -1.52f, 0)));
            // Off once on the rack: the drag ends, and the next dish is freed only once.
            GameObject.Find("glass1").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            GameObject.Find("bowl").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("bowl").GetComponent<Animator>().enabled = true;
        }
        if (transform.name == "bowl1")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            // The bowl goes to the same rack point as the glass.
            iTween.MoveTo(GameObject.Find("bowl1"), iTween.Hash("position", new Vector3(2.53f, -1.52f, 0)));
            GameObject.Find("bowl1").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            GameObject.Find("pot").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("pot").GetComponent<Animator>().enabled = true;
        }
        if (transform.name == "pot1")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            // The pot goes to a different rack point, (3.88, -1.68).
            iTween.MoveTo(GameObject.Find("pot1"), iTween.Hash("position", new Vector3(3.88f, -1.68f, 0)));
            GameObject.Find("pot1").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("cup").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("cup").GetComponent<Animator>().enabled = true;
        }
        // The clean cup only reacts once Cup1 has been set at potCount 4. It then starts the
        // closing scene.
        if (transform.name == "cup1" && GameManager.Instance.Cup1)
        {

            // The character tween is given an 8-second time. The other tweens here pass no time
            // and use iTween's default.
            iTween.MoveTo(GameObject.Find("character"), iTween.Hash("position", new Vector3(7f, -0.5f, 0), "time", 8f));
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-3.38f, 1.71f, 0)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, -90)));
            iTween.MoveTo(GameObject.Find("cup1"), iTween.Hash("position", new Vector3(3.34f, 0.62f, 0)));
            GameObject.Find("cup1").GetComponent<BoxCollider2D>().enabled = false;
            isDrag = false;

            // Items "1" to "4" get animator, sprite and collider turned on together, so all four
            // can be dragged in any order.
            GameObject.Find("1").GetComponent<Animator>().enabled = true;
            GameObject.Find("2").GetComponent<Animator>().enabled = true;
            GameObject.Find("3").GetComponent<Animator>().enabled = true;
            GameObject.Find("4").GetComponent<Animator>().enabled = true;

            GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("1").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("4").GetComponent<BoxCollider2D>().enabled = true;


            // All four clean dishes are hidden from the rack once the closing items appear.
            GameObject.Find("glass1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("bowl1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("pot1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cup1").GetComponent<SpriteRenderer>().enabled = false;
        }

        // Closing items share the drop box x -4.45..-1, y 0.54..2.44. Each one tweens to its own
        // fixed slot inside that box.
        if (transform.name == "1")
        {
            if (gameObject.transform.position.x > -4.45f)
            {
                if (gameObject.transform.position.x < -1f)
                {
                    if (gameObject.transform.position.y > 0.54f)
                    {
                        if (gameObject.transform.position.y < 2.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.94f, 2.18f, 0)));
                                // Close fires only when potsPlaced reaches exactly 4; isDrag is
                                // cleared and the collider turned off, so each item counts once.
                                GameManager.Instance.potsPlaced++;
                                GameObject.Find("1").GetComponent<Animator>().enabled = false;
                                GameObject.Find("1").GetComponent<BoxCollider2D>().enabled = false;

                                // potsPlaced must start at 0 for exactly four placements to reach
                                // this value. Starting anywhere else means close is never invoked.
                                if (GameManager.Instance.potsPlaced == 4)
                                {
                                    Invoke("close", 1.4f);
                                }
                            }
                        }
                    }
                }
            }

        }
        // Item "2" uses the same box and counter, with its slot at (-3.58, 2.18).
        if (transform.name == "2")
        {
            if (gameObject.transform.position.x > -4.45f)
            {
                if (gameObject.transform.position.x < -1f)
                {
                    if (gameObject.transform.position.y > 0.54f)
                    {
                        if (gameObject.transform.position.y < 2.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.58f, 2.18f, 0)));
                                GameManager.Instance.potsPlaced++;
                                GameObject.Find("2").GetComponent<Animator>().enabled = false;
                                GameObject.Find("2").GetComponent<BoxCollider2D>().enabled = false;

                                if (GameManager.Instance.potsPlaced == 4)
                                {
                                    Invoke("close", 1.4f);
                                }
                            }
                        }
                    }
                }
            }

        }
        // Item "3" uses the same box and counter, with its slot at (-4.16, 2.25).
        if (transform.name == "3")
        {
            if (gameObject.transform.position.x > -4.45f)
            {
                if (gameObject.transform.position.x < -1f)
                {
                    if (gameObject.transform.position.y > 0.54f)
                    {
                        if (gameObject.transform.position.y < 2.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-4.16f, 2.25f, 0)));
                                GameManager.Instance.potsPlaced++;
                                GameObject.Find("3").GetComponent<Animator>().enabled = false;
                                GameObject.Find("3").GetComponent<BoxCollider2D>().enabled = false;

                                if (GameManager.Instance.potsPlaced == 4)
                                {
                                    Invoke("close", 1.4f);
                                }
                            }
                        }
                    }
                }
            }

        }
        // Item "4" uses the same box and counter, with its slot at (-3.87, 1.67).
        if (transform.name == "4")
        {
            if (gameObject.transform.position.x > -4.45f)
            {
                if (gameObject.transform.position.x < -1f)
                {
                    if (gameObject.transform.position.y > 0.54f)
                    {
                        if (gameObject.transform.position.y < 2.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.87f, 1.67f, 0)));
                                GameManager.Instance.potsPlaced++;
                                GameObject.Find("4").GetComponent<Animator>().enabled = false;
                                GameObject.Find("4").GetComponent<BoxCollider2D>().enabled = false;

                                if (GameManager.Instance.potsPlaced == 4)
                                {
                                    Invoke("close", 1.4f);
                                }
                            }
                        }
                    }
                }
            }

        }


        if (transform.name == "handle")
        {
            // Tap-on sequence, one second apart then two: the stream layer, the water, the sink
            // foam replacing the scrub bubble, then the off-handle becomes clickable at 6 s.
            // Turning off its collider ends the drag, so these are invoked once.
            GameObject.Find("handle").GetComponent<BoxCollider2D>().enabled = false;
            Invoke("waterLayer", 1f);
            Invoke("water", 2f);
            Invoke("waterBubble", 4f);
            Invoke("waterOff", 6f);
        }
        // Tap-off sequence at one-second steps: hide the sink foam, stop the water sound and its
        // layer, then hide the water and release the next clean dish.
        if (transform.name == "handleOff")
        {

            GameObject.Find("handleOff").GetComponent<BoxCollider2D>().enabled = false;
            Invoke("waterBubble1", 1f);
            Invoke("waterLayer1", 2f);
            Invoke("water1", 3f);
            
        }
    }


    /// <summary>
    /// Invoked on release after a press on this object. It restores the cursor hidden in
    /// OnMouseDown before raising ActionUpEvent.
    /// </summary>
    void OnMouseUp()
    {
        //커서 보이기

        //다른 스크립트에서 ActionUpEvent를 사용한 함수가 있다면 해당 함수
        Cursor.visible = true;

        if (ActionUpEvent != null)
            ActionUpEvent();

        // A release snaps the object back to where the drag began, unless its step placed it (isDrag
        // cleared and its collider off): its iTween move carries it, and may have finished already.
        if (isDrag || GetComponent<BoxCollider2D>().enabled)
            gameObject.transform.position = GameManager.Instance.is_old_position;
        // Clearing isDrag here means the next press starts fresh even when no step ran.
        isDrag = false;

    }

    /// <summary>
    /// Fired 6 s after the tap is turned on. From then on the off-handle can be dragged.
    /// </summary>
    public void waterOff()
    {
        GameObject.Find("handleOff").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Fired 1 s after scrubbing finishes. With its collider off, the sponge stays wherever this
    /// tween leaves it when released.
    /// </summary>
    public void sponchBack()
    {
        GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = false;
        iTween.MoveTo(GameObject.Find("sponch"), iTween.Hash("position", new Vector3(-3.15f, -2.65f, 0)));
    }
    /// <summary>
    /// Invoked on the soap's own instance, so gameObject here is the soap. It tips back to a roll
    /// of 0, the liquid appears, and the sponge becomes draggable.
    /// </summary>
    public void shampooOut()
    {
        GameObject.Find("shampo").GetComponent<BoxCollider2D>().enabled = false;
        // Turning off the soap's collider is what lets a later release leave it where its tweens
        // put it.
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 180, 0)));
        GameObject.Find("liquid").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("sponch").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("sponch").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-0.43f, -0.93f, 0)));
    }

    /// <summary>
    /// Fired 1.4 s after the fourth closing item is placed. It plays the finishing effects, swaps
    /// the d1/d2 sprites for c1/c2 and shows Kitchen_Main's return button.
    /// </summary>
    public void close()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("c1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("c2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("d1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("d2").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("Kitchen_Main").GetComponent<Kitchen_Main>().btnToMain.gameObject.SetActive(true);


        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
    }


    /// <summary>
    /// First of the tap-on steps, at 1 s. It marks the tap as running in used1 and starts the water
    /// loop sound if it is not already playing.
    /// </summary>
    public void waterLayer()
    {
        GameManager.Instance.used1 = true;
        if (GameManager.Instance.used1)
        {
            if (!GameObject.Find("water11").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("water11").GetComponent<AudioSource>().Play();
            }
            GameObject.Find("waterLayer").GetComponent<SpriteRenderer>().enabled = true;
            // The handle's collider was already turned off in OnMouseDrag. Setting it again here
            // leaves it off.
            GameObject.Find("handle").GetComponent<BoxCollider2D>().enabled = false;
           
        }
    }
    public void water()
    {
        GameObject.Find("water").GetComponent<SpriteRenderer>().enabled = true;

    }
    /// <summary>
    /// At 4 s the sink foam replaces the scrub bubble, and Kitchen_Main runs its fadeOut.
    /// </summary>
    public void waterBubble()
    {
        GameObject.Find("sinkBubble").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("bubble").GetComponent<SpriteRenderer>().enabled = false;
        
        GameObject.Find("Kitchen_Main").GetComponent<Kitchen_Main>().fadeOut();

    }


    /// <summary>
    /// Second tap-off step, at 2 s. It undoes waterLayer and clears used1.
    /// </summary>
    public void waterLayer1()
    {
        GameObject.Find("water11").GetComponent<AudioSource>().Stop();
        GameObject.Find("waterLayer").GetComponent<SpriteRenderer>().enabled = false;
        GameManager.Instance.used1 = false;
        GameObject.Find("handleOff").GetComponent<BoxCollider2D>().enabled = false; 
    }
    /// <summary>
    /// Last tap-off step, at 3 s. potCount picks the clean dish whose collider turns on, so only
    /// the dish just washed can go to the rack next. The hand tweens to the same point in all four
    /// cases.
    /// </summary>
    public void water1()
    {
        
        GameObject.Find("water").GetComponent<SpriteRenderer>().enabled = false;

        if (GameManager.Instance.potCount == 1)
        {

            GameObject.Find("glass1").GetComponent<BoxCollider2D>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.47f, -0.09f, 0)));
        }
        if (GameManager.Instance.potCount == 2)
        {

            GameObject.Find("bowl1").GetComponent<BoxCollider2D>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.47f, -0.09f, 0)));
        }
        if (GameManager.Instance.potCount == 3)
        {
            GameObject.Find("pot1").GetComponent<BoxCollider2D>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.47f, -0.09f, 0)));

        }
        if (GameManager.Instance.potCount == 4)
        {
            GameObject.Find("cup1").GetComponent<BoxCollider2D>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.47f, -0.09f, 0)));
        }
    }
    /// <summary>
    /// First tap-off step, at 1 s. It hides the foam that waterBubble showed.
    /// </summary>
    public void waterBubble1()
    {
        GameObject.Find("sinkBubble").GetComponent<SpriteRenderer>().enabled = false;
       
    }
    

}
