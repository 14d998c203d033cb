/*
 * Runs drag-and-drop for a washing-machine scene: every draggable object carries this same script,
 * and OnMouseDrag branches on the object's name or tag to decide what a drop does. The stages
 * unlock each other by turning colliders on. Dragging frontCap unlocks clothes 1 to 5, and loading
 * all five brings in the pipe. The pipe's timed calls (waterOut, waterEnd, pipeBack) unlock the
 * bottle, whose calls (surfOut, surfOut1, bottleback) unlock mbutton1. mbutton1 spins the drum and
 * leads through handShow to mbutton2, whose openCap unlocks the items to unload. Progress lives in
 * GameManager.Instance (clothes, clothesOut, is_old_position), and every other object is reached
 * by scene name through GameObject.Find, so renaming a scene object breaks its step.
 */
using UnityEngine;

/// <summary>
/// One instance sits on each draggable object, so isDrag and offset are per object while the
/// counters and the drag origin are shared through GameManager.
/// </summary>
public class Laundary_Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time, kept so the object moves
    /// with the cursor instead of jumping its centre onto it.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// True from mouse-down until either a drop zone accepts the object or the mouse is released.
    /// The clothes branches check it so each item is counted at most once per drag, and OnMouseUp
    /// reads it to decide whether to snap back.
    /// </summary>
    bool isDrag;


    /// <summary>
    /// Optional hooks for other scripts, raised on press, on each drag frame after the move, and on
    /// release; each is null-checked, so none needs a subscriber.
    /// </summary>
    public event System.Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

    /// <summary>
    /// Unity calls this when a press lands on this object's collider, so objects whose collider is
    /// off cannot start a drag here.
    /// </summary>
    void OnMouseDown()
    {
        // The offset is taken against the same screen-to-world conversion OnMouseDrag uses, so the
        // first drag frame leaves the object where it was.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // Press feedback: the sound on the "click" object plays for every drag start, whatever is
        // picked up.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        isDrag = true;
        // A single shared slot holds the drag origin. OnMouseUp snaps the dragged object back
        // here, unless a drop target took it.
        GameManager.Instance.is_old_position = gameObject.transform.position;

    }

    /// <summary>
    /// Called every frame while the press is held. The object is first moved to the cursor, then
    /// the branch that matches its name or tag tests whether the new position is inside that
    /// object's drop zone.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 cursorScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Adding the stored offset keeps the grab point under the cursor; for example, pressing
        // 0.3 right of the object's centre keeps the centre 0.3 left of the cursor.
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorScreenPoint) + offset;
        transform.position = cursorPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        // Dragging the closed cap does not move it away as a lid. On the first drag frame it swaps
        // to the open sprite and enables animation and colliders on clothes 1 to 5, so they cannot
        // be dragged before the door opens; turning off its own collider ends the drag there.
        if (transform.name == "frontCap") {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("1").GetComponent<Animator>().enabled = true;
            GameObject.Find("2").GetComponent<Animator>().enabled = true;
            GameObject.Find("3").GetComponent<Animator>().enabled = true;
            GameObject.Find("4").GetComponent<Animator>().enabled = true;
            GameObject.Find("5").GetComponent<Animator>().enabled = true;

            GameObject.Find("1").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("5").GetComponent<BoxCollider2D>().enabled = true;

        }
        // Drop zone for item 1 is x between 1.45 and 4 and y between -2.64 and 0.44 (all bounds
        // exclusive). Dragged to (2, -1), all four checks pass and the item is tweened to (3.22,
        // -1.19), a point inside the same zone.
        if (transform.name == "1") {
            if (gameObject.transform.position.x > 1.45f) {
                if (gameObject.transform.position.x < 4f) {
                    if (gameObject.transform.position.y > -2.64f) {
                        if (gameObject.transform.position.y < 0.44f) {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                // After this tween starts, isDrag is already false, so OnMouseUp
                                // will not snap the item back and the tween decides where it
                                // rests.
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.22f, -1.19f, 0)));

                                // The counter is shared by all five items and is only ever
                                // increased here, so it reaches 5 once each item has been loaded
                                // in any order.
                                GameManager.Instance.clothes++;
                                GameObject.Find("1").GetComponent<Animator>().enabled = false;
                                GameObject.Find("1").GetComponent<BoxCollider2D>().enabled = false;
                              
                                
                                
                                
                                // Only the drag that brings the count to exactly 5 closes the door
                                // and moves the pipe and hand into place. A loaded item's collider
                                // is off, so it can't be dragged in and counted again.
                                if (GameManager.Instance.clothes == 5) {
                                    Debug.Log("complete1");
                                    GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = true;
                                    // The pipe stops at x -3.6, just left of its own drop zone's
                                    // -3.5 bound, so arriving there does not by itself count as a
                                    // drop; the player still has to drag it in.
                                    iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("position", new Vector3(-3.6f, -0.83f, 0f)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.08f, 1.92f, 0)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                                }


                            }


                        }


                    }


                }


            }


        }

        // Same zone, target point and completion step as item 1, but for item 2.
        if (transform.name == "2")
        {
            if (gameObject.transform.position.x > 1.45f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -2.64f)
                    {
                        if (gameObject.transform.position.y < 0.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.22f, -1.19f, 0)));
                                GameManager.Instance.clothes++;
                                GameObject.Find("2").GetComponent<Animator>().enabled = false;
                                GameObject.Find("2").GetComponent<BoxCollider2D>().enabled = false;
                              
                         
                                if (GameManager.Instance.clothes == 5) {
                                    Debug.Log("complete1");
                                    GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = true;
                                    iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("position", new Vector3(-3.6f, -0.83f, 0f)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.08f, 1.92f, 0)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                                }
                            }
                        }
                    }
                }

            }
        }
        // Same handling as items 1 and 2, for item 3.
        if (transform.name == "3")
        {
            if (gameObject.transform.position.x > 1.45f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -2.64f)
                    {
                        if (gameObject.transform.position.y < 0.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.22f, -1.19f, 0)));

                                GameManager.Instance.clothes++;
                                GameObject.Find("3").GetComponent<Animator>().enabled = false;
                                GameObject.Find("3").GetComponent<BoxCollider2D>().enabled = false;
                              
                             
                                if (GameManager.Instance.clothes == 5) {
                                    Debug.Log("complete1");
                                    GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = true;
                                    iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("position", new Vector3(-3.6f, -0.83f, 0f)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.08f, 1.92f, 0)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                                }
                            }

                        }
                    }

                }
            }
        }
        // Same handling as the other loading items, for item 4.
        if (transform.name == "4")
        {
            if (gameObject.transform.position.x > 1.45f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -2.64f)
                    {
                        if (gameObject.transform.position.y < 0.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.22f, -1.19f, 0)));
               
                                GameManager.Instance.clothes++;

                                GameObject.Find("4").GetComponent<Animator>().enabled = false;
                                GameObject.Find("4").GetComponent<BoxCollider2D>().enabled = false;
                              
                                if (GameManager.Instance.clothes == 5) {

                                    Debug.Log("complete1");
                                    GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = true;
                                    iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("position", new Vector3(-3.6f, -0.83f, 0f)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.08f, 1.92f, 0)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                                }
                            }
                        }
                    }
                }

            }
        }

        // Same handling as the other loading items, for item 5; whichever item is fifth to land
        // runs the completion block.
        if (transform.name == "5")
        {
            if (gameObject.transform.position.x > 1.45f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -2.64f)
                    {
                        if (gameObject.transform.position.y < 0.44f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.22f, -1.19f, 0)));
                             
                                GameManager.Instance.clothes++;

                                GameObject.Find("5").GetComponent<Animator>().enabled = false;
                                GameObject.Find("5").GetComponent<BoxCollider2D>().enabled = false;
                           
                                if (GameManager.Instance.clothes == 5) {

                                    Debug.Log("complete1");
                                    GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = true;
                                    iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("position", new Vector3(-3.6f, -0.83f, 0f)));
                                    iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.08f, 1.92f, 0)));
                                    iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));

                                }
                            }
                        }
                    }
                }

            }
        }


        // Pipe drop zone is x between -3.5 and 4, y between -3 and 2. There is no isDrag guard;
        // turning off the pipe's collider is what takes it out of play after the first accepted
        // frame.
        if (transform.name == "pipe")
        {
            if (gameObject.transform.position.x > -3.5f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < 2f)
                        {
                            // The pipe is tweened into place at (-0.85, -0.21), and clearing
                            // isDrag stops OnMouseUp from pulling it back to where the drag began.
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.85f, -0.21f, 0f)));
                            GameObject.Find("pipe").GetComponent<BoxCollider2D>().enabled = false;
                            isDrag = false;
                            // The timed steps run from this component in order: water starts at 1
                            // s, stops at 3 s, and at 4 s the pipe leaves and the bottle is
                            // unlocked. Invoke finds methods by their string name, so renaming
                            // waterOut, waterEnd or pipeBack breaks this without a compile error.
                            Invoke("waterOut", 1f);
                            Invoke("waterEnd", 3f);
                            Invoke("pipeBack", 4f);
                        }


                    }


                }

            }
        }


        // Acts as a button rather than a drop: there is no zone test, so the first drag frame
        // after pressing mbutton1 starts the wash.
        if (transform.name == "mbutton1")
        {
            GameObject.Find("click1").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            // frontCap and m2 to m5 get the same endless linear spin; the mbutton2 branch stops
            // all five with iTween.Stop.
            iTween.RotateBy(GameObject.Find("frontCap"), iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            // The hand is pushed behind the machine while the drum turns; handShow later raises it
            // to order 5.
            GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -2;
            GameObject.Find("m2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("m3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("m4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("m5").GetComponent<SpriteRenderer>().enabled = true;
            // frontCap's collider is turned off because dragging frontCap runs the door-opening
            // branch, which would otherwise fire in the middle of the wash.
            GameObject.Find("frontCap").GetComponent<BoxCollider2D>().enabled = false;
            iTween.RotateBy(GameObject.Find("m2"), iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("m3"), iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("m4"), iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("m5"), iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            // OnMouseUp never reaches the button once it is inactive, so the release is done here.
            OnMouseUp();
            gameObject.SetActive(false);
            // Schedules handShow five seconds out, which raises the hand and turns on mbutton2's
            // collider, so the stop button cannot be pressed earlier.
            Invoke("handShow", 5f);

        }

        // Stop button: pressing it stops the spins, moves the hand to the door, and hands the rest
        // to openCap one second later, after the hand tween has had time to play.
        if (transform.name == "mbutton2")
        {
            iTween.Stop(GameObject.Find("frontCap"));
            iTween.Stop(GameObject.Find("m2"));
            iTween.Stop(GameObject.Find("m3"));
            iTween.Stop(GameObject.Find("m4"));
            iTween.Stop(GameObject.Find("m5"));
            // frontCap becomes draggable again once the spin has stopped.
            GameObject.Find("frontCap").GetComponent<BoxCollider2D>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(-0.71f, -0.92f, 0)));
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, 90)));
            Invoke("openCap",1f);
        }


        // Matched by tag rather than by name, so a single branch covers every item being unloaded.
        // Its zone is x between -2.45 and 1, y between -3 and -0.91, and the target point (-0.46,
        // -2.11) lies inside it.
        if (transform.tag == "ClothesOut" )
        {
            if (gameObject.transform.position.x > -2.45f)
            {
                if (gameObject.transform.position.x < 1f)
                {
                    if (gameObject.transform.position.y > -3f)
                    {
                        if (gameObject.transform.position.y < -0.91f)
                        {
                            if (isDrag)
                            {
                                isDrag = false;
                                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.46f, -2.11f, 0f)));
                                gameObject.GetComponent<Animator>().enabled = false;
                                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                // clothesOut is counted separately from the loading count and
                                // works the same way: each item's collider is turned off after it
                                // lands, so it cannot add to the count twice.
                                GameManager.Instance.clothesOut++;
                                if (GameManager.Instance.clothesOut == 5)
                                {
                                    GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = true;
                                    // The finished state is handed to the scene's Laundary_Main
                                    // object, whose laundryNext button is shown; this lookup
                                    // depends on that object keeping the name "Laundary_Main".
                                    GameObject.Find("Laundary_Main").GetComponent<Laundary_Main>().laundryNext.gameObject.SetActive(true);
                                    GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -5;
                                }
                            }
                        }
                    }
                }
            }
        }
        if (transform.name == "bottel")
        {
            
            // The cap is moved off the bottle on every drag frame of the bottle, whether or not
            // the bottle is in its zone, so merely picking up the bottle opens it.
            iTween.MoveTo(GameObject.Find("cap"), iTween.Hash("position", new Vector3(-1.06f, -0.42f, 0f)));
            // Bottle drop zone is x between 0.5 and 4, y between -1 and 2. On a hit the bottle is
            // locked, set at (1.21, 1.62) and tipped -90 degrees to pour.
            if (gameObject.transform.position.x > 0.5f)
            {
                if (gameObject.transform.position.x < 4f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2f)
                        {
                            GameObject.Find("bottel").GetComponent<Animator>().enabled = false;
                            GameObject.Find("bottel").GetComponent<BoxCollider2D>().enabled = false;
                            isDrag = false;
                            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.21f, 1.62f, 0f)));
                            iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, -90)));
                            // Pouring shows suds at 1 s, then at 3 s the bottle turns upright and
                            // the sound stops, and at 4 s the bottle and cap go back and mbutton1
                            // is unlocked.
                            Invoke("surfOut", 1F);
                            Invoke("surfOut1", 3F);
                            Invoke("bottleback", 4F);
                        }
                    }

                }
            }
        }
    

    }

    /// <summary>
    /// Also called directly from the mbutton1 branch, where isDrag is still true, so the button is
    /// first snapped back to its press position and then deactivated.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        
        // A release snaps the object back to where this drag began, unless a drop zone accepted it
        // (isDrag cleared): the tween started during the drag carries it, and may have finished.
        if (isDrag)
            gameObject.transform.position = GameManager.Instance.is_old_position;
        isDrag = false;
       
       
    }
    /// <summary>
    /// Called one second after mbutton2 is pressed. It opens the door and turns off mbutton2's
    /// collider, and it replaces the loaded items 1 to 5 (hidden) and the spinning pieces m1 to m5
    /// with items 11 to 15. Those five are shown with their Animators and colliders turned on, so
    /// they can be dragged out next.
    /// </summary>
    public void openCap() {
        GameObject.Find("mbutton2").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("frontCapOpen").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("frontCap").GetComponent<SpriteRenderer>().enabled = false;
        // The suds shown by surfOut are hidden here, at the end of the wash.
        GameObject.Find("inwashing-bubble").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = false;
        
        GameObject.Find("11").GetComponent<Animator>().enabled = true;
        GameObject.Find("12").GetComponent<Animator>().enabled = true;
        GameObject.Find("13").GetComponent<Animator>().enabled = true;
        GameObject.Find("14").GetComponent<Animator>().enabled = true;
        GameObject.Find("15").GetComponent<Animator>().enabled = true;
   
        GameObject.Find("11").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("12").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("13").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("14").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("15").GetComponent<BoxCollider2D>().enabled = true;
      
        GameObject.Find("11").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("12").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("13").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("14").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("15").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("m1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("m2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("m3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("m4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("m5").GetComponent<SpriteRenderer>().enabled = false;
      
    }

    /// <summary>
    /// Sorting order 2 brings the water animation in front for the fill. waterEnd puts it back to
    /// -2, while machine-water stays visible afterwards.
    /// </summary>
    public void waterOut() {
        GameObject.Find("water-animation1").GetComponent<SpriteRenderer>().sortingOrder = 2;
        GameObject.Find("machine-water").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("water").GetComponent<AudioSource>().Play();
    }
    public void waterEnd() {
        GameObject.Find("water-animation1").GetComponent<SpriteRenderer>().sortingOrder = -2;
        GameObject.Find("water").GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Sends the pipe out to (-10.68, -3.52); its collider is already off, so it stays out of play.
    /// It also unlocks the bottle and plays the cue for the next step.
    /// </summary>
    public void pipeBack() {
        iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("position", new Vector3(-10.68f, -3.52f, 0)));
        GameObject.Find("bottel").GetComponent<Animator>().enabled = true;
        GameObject.Find("bottel").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Same front/back sorting pattern as waterOut, using the other water animation; the
    /// inwashing-bubble suds stay on until openCap hides them.
    /// </summary>
    public void surfOut() {
        GameObject.Find("water-animation").GetComponent<SpriteRenderer>().sortingOrder = 2;
        GameObject.Find("inwashing-bubble").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("water").GetComponent<AudioSource>().Play();
    }
    public void surfOut1() {
        GameObject.Find("water-animation").GetComponent<SpriteRenderer>().sortingOrder = -2;
        // Turns the bottle back upright from the -90 degree pour angle it was given on drop.
        iTween.RotateTo(GameObject.Find("bottel"), iTween.Hash("rotation", new Vector3(0, 0, 0)));
        GameObject.Find("water").GetComponent<AudioSource>().Stop();
        
    }
    /// <summary>
    /// Returns the bottle and cap to their resting spots and moves the hand to point at mbutton1.
    /// Turning on mbutton1's collider is what allows the wash to be started.
    /// </summary>
    public void bottleback() {
        iTween.MoveTo(GameObject.Find("bottel"), iTween.Hash("position", new Vector3(-1.93f, -1.05f, 0f)));
        iTween.MoveTo(GameObject.Find("cap"), iTween.Hash("position", new Vector3(-1.89f, -0.38f, 0f)));
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("position", new Vector3(3.74f, 0.17f, 0f)));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("rotation", new Vector3(0, 0, -40)));
        GameObject.Find("mbutton1").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Ends the five-second spin wait that mbutton1 set up: the hand comes to the front and
    /// mbutton2 becomes pressable.
    /// </summary>
    public void handShow() {
        GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = 5;
        GameObject.Find("mbutton2").GetComponent<BoxCollider2D>().enabled = true;
    }

}
