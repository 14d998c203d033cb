/*
 * Lets the player drag an item with the mouse and hang it when it is dropped inside a band of the
 * scene, with the number of items hung so far kept in GameManager.Instance.hClothes. OnMouseDown
 * stores the grab offset and the press position, OnMouseDrag moves the item and tests whether it
 * is inside the band, and OnMouseUp puts an item that was not hung back where it was pressed. The
 * isDrag flag links the three handlers: it is set on press and cleared by a hang, so each drag can
 * hang the item once at most.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each item needs a BoxCollider2D and an Animator, because a hang turns both off, and Unity only
/// sends OnMouse events to objects with a collider.
/// </summary>
public class Hanging_Drag1 : MonoBehaviour {

	/// <summary>
	/// Only read here and never assigned, so its z stays 0, and that is the depth passed to
	/// ScreenToWorldPoint on both press and drag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the item and the cursor at press time; adding it back on drag keeps
	/// the item's pivot from snapping to the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// True from press until the item is hung or released; each hang branch checks and clears it,
	/// so one drag raises the count only once.
	/// </summary>
	bool isDrag;

	void OnMouseDown()
	{
		// Example: item at (1,0) with the cursor mapping to (1.5,0.2) gives an offset of
		// (-0.5,-0.2), which OnMouseDrag adds back.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z));
        
    
        // Hidden for the length of the drag; OnMouseUp shows it again.
        Cursor.visible = false;
        // Subscribers run before is_old_position and isDrag are set, so they still see the values
        // left by the previous drag.
        if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

		// GameObject.Find returns null when no active object has that name, so without an active
		// "click" object carrying an AudioSource this line throws.
		GameObject.Find("click").GetComponent<AudioSource>().Play();
        	// Stored on the shared GameManager rather than on this item, so it holds the press
        	// position of whichever item was pressed last; OnMouseUp reads it back.
        	GameManager.Instance.is_old_position = gameObject.transform.position;
		isDrag = true;
	}

	/// <summary>
	/// Raised on every press, with no arguments.
	/// </summary>
	public event Action ActionDownEvent;

	void OnMouseDrag()
	{
		// Uses the same depth as OnMouseDown, so the stored offset still lines up.
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		// The item moves on every drag frame before the hang test, so the test sees the new
		// position.
		transform.position = currentPosition;
		// Raised on every drag frame, after the move and before any hang.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
        	// Tag path: hangs the item when its position is strictly inside x -2..4 and y -1..1.
        	// Example: (0,0) hangs here; (-2.5,0) fails here, but an item named hClothes is still
        	// caught by the wider name checks below.
        	if (gameObject.transform.tag == "hClothes")
        	{
            	if (gameObject.transform.position.x > -2f)
            	{
                	if (gameObject.transform.position.x < 4f)
                	{
                    	if (gameObject.transform.position.y > -1f)
                    	{
                        	if (gameObject.transform.position.y < 1f)
                        	{
							if (isDrag==true)
							{
								// Cleared before the count changes, so the name checks below and
								// later drag frames skip this item, and OnMouseUp leaves it in
								// place.
								isDrag = false;
								// The count is shared by all items, so the slot is chosen by
								// hanging order, not by which item it is. Example: with two items
								// already hung, this one makes it 3 and goes to (0.5,-0.3,0) with
								// Gud2. Past 5 no branch matches, so the item stays where it is
								// let go.
								GameManager.Instance.hClothes++;
                            			// The branches are separate ifs, but the count holds a
                            			// single value, so only one of them runs.
                            			if (GameManager.Instance.hClothes == 1)
                            			{
									Debug.Log("enter");
									GameObject.Find("click1").GetComponent<AudioSource>().Play();
									GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
									// iTween slides the item to its slot over time instead of
									// setting the position at once.
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f,-0.6f,0)));
									// With the collider off the item gets no more mouse events, so
									// it cannot be picked up again.
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            			}

                            			if (GameManager.Instance.hClothes == 2)
                            			{
									GameObject.Find("click1").GetComponent<AudioSource>().Play();
									GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-1.1f,-0.4f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            			}

                           	 		if (GameManager.Instance.hClothes == 3)
                            			{
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.5f,-0.3f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
						   			gameObject.GetComponent<Animator>().enabled = false;
						   			GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   			GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                            			}

                            			if (GameManager.Instance.hClothes == 4)
                            			{
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.8f,-0.2f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
						   			gameObject.GetComponent<Animator>().enabled = false;
						   			GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   			GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                            			}

                            			// On the fifth item the usual slot move also shows the
                            			// CtoGarden button that Hanging_Main holds, and hides the
                            			// hand object that Hanging_Main animates at start.
                            			if (GameManager.Instance.hClothes == 5)
                            			{
									GameObject.Find("click1").GetComponent<AudioSource>().Play();
									GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.1f,0.1f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
									// Hanging_Main.Start hides this button, and this is where it
									// becomes visible.
									GameObject.Find("Hanging_Main").GetComponent<Hanging_Main>().CtoGarden.gameObject.SetActive(true);
									GameObject.Find("hand").SetActive (false);
                            			}
							}
								

                        	}
                    	}
                	}
            	}
        	}
        	// Name-matched path. Like the tag path, it counts the item and then picks the slot. It
        	// also clears isDrag, so the name checks after it in this same call find nothing to do.
        	if (gameObject.transform.name == "hClothes")
        	{
            	// Same narrow band as the tag path, x from -2 to 4.
            	if (gameObject.transform.position.x > -2f)
            	{
                	if (gameObject.transform.position.x < 4f)
                	{
                    	if (gameObject.transform.position.y > -1f)
                    	{
                        	if (gameObject.transform.position.y < 1f)
                        	{
						if (isDrag==true)
						{
							isDrag = false;
							GameManager.Instance.hClothes++;
                            		if (GameManager.Instance.hClothes == 1)
                            		{
									Debug.Log("enter");
									GameObject.Find("click1").GetComponent<AudioSource>().Play();
									GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f,-0.6f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                            		if (GameManager.Instance.hClothes == 2)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-1.1f,-0.4f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                           	 	if (GameManager.Instance.hClothes == 3)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.5f,-0.3f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                            		if (GameManager.Instance.hClothes == 4)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.8f,-0.2f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                            		if (GameManager.Instance.hClothes == 5)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.1f,0.1f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
						   			GameObject.Find("Hanging_Main").GetComponent<Hanging_Main>().CtoGarden.gameObject.SetActive(true);
									gameObject.GetComponent<Animator>().enabled = false;
									GameObject.Find("hand").SetActive (false);
                            		}
						}

                        	}
                    	}
                	}
            	}
        	}
        	// Same as the block above except that the left edge is -4, so an item named hClothes
        	// dropped with x in (-4,-2] is hung here. When the block above has already hung it,
        	// isDrag is false and nothing happens.
        	if (gameObject.transform.name == "hClothes")
        	{
            	if (gameObject.transform.position.x > -4f)
            	{
                	if (gameObject.transform.position.x < 4f)
                	{
                    	if (gameObject.transform.position.y > -1f)
                    	{
                        	if (gameObject.transform.position.y < 1f)
                        	{
						if (isDrag==true)
						{
							isDrag = false;
                            		GameManager.Instance.hClothes += 1;



                            		if (GameManager.Instance.hClothes == 1)
                            		{
                                		GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                		Debug.Log("enter");
                                		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f,-0.6f,0)));
                                		gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                		gameObject.GetComponent<Animator>().enabled = false;

                            		}

                            		if (GameManager.Instance.hClothes == 2)
                            		{
									GameObject.Find("click1").GetComponent<AudioSource>().Play();
									GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-1.1f,-0.4f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                           	 		if (GameManager.Instance.hClothes == 3)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.5f,-0.3f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}
							
                            		if (GameManager.Instance.hClothes == 4)
                           		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.8f,-0.2f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                            		if (GameManager.Instance.hClothes == 5)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.1f,0.1f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									GameObject.Find("Hanging_Main").GetComponent<Hanging_Main>().CtoGarden.gameObject.SetActive(true);
									gameObject.GetComponent<Animator>().enabled = false;
									GameObject.Find("hand").SetActive (false);
                            		}
						}

                        	}
                    	}
                	}
            	}
        	}
        	// Same name, bounds and branches as the previous block, so any position it accepts was
        	// already accepted there and isDrag is cleared; its body does not run.
        	if (gameObject.transform.name == "hClothes")
        	{
            	if (gameObject.transform.position.x > -4f)
            	{
                	if (gameObject.transform.position.x < 4f)
                	{
                    	if (gameObject.transform.position.y > -1f)
                    	{
                        	if (gameObject.transform.position.y < 1f)
                        	{
						if (isDrag==true)
						{
							isDrag = false;
                            		GameManager.Instance.hClothes += 1;



                            		if (GameManager.Instance.hClothes == 1)
                            		{
                                		GameObject.Find("click1").GetComponent<AudioSource>().Play();
                                		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                		Debug.Log("enter");
                                		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f,-0.6f,0)));
                                		gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                		gameObject.GetComponent<Animator>().enabled = false;

                            		}

                            		if (GameManager.Instance.hClothes == 2)
                            		{
									GameObject.Find("click1").GetComponent<AudioSource>().Play();
									GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-1.1f,-0.4f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                           	 		if (GameManager.Instance.hClothes == 3)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.5f,-0.3f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}
							
                            		if (GameManager.Instance.hClothes == 4)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.8f,-0.2f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                           			if (GameManager.Instance.hClothes == 5)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.1f,0.1f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
						   			GameObject.Find("Hanging_Main").GetComponent<Hanging_Main>().CtoGarden.gameObject.SetActive(true);
									gameObject.GetComponent<Animator>().enabled = false;
									GameObject.Find("hand").SetActive (false);
                            		}
						}

                        	}
                    	}
                	}
            	}
        	}
        	// Same bounds again as the two blocks above, so isDrag is already false whenever these
        	// checks pass.
        	if (gameObject.transform.name == "hClothes")
        	{
            	if (gameObject.transform.position.x > -4f)
            	{
                	if (gameObject.transform.position.x < 4f)
                	{
                    	if (gameObject.transform.position.y > -1f)
                    	{
                        	if (gameObject.transform.position.y < 1f)
                        	{
						if (isDrag==true)
						{
							isDrag = false;
                            		GameManager.Instance.hClothes++;
							
 						  

                            		if (GameManager.Instance.hClothes == 1)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                		Debug.Log("enter");
                                		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.7f,-0.6f,0)));
                                		gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                		gameObject.GetComponent<Animator>().enabled = false;

                            		}

                            		if (GameManager.Instance.hClothes == 2)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-1.1f,-0.4f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                           	 		if (GameManager.Instance.hClothes == 3)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.5f,-0.3f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                            		if (GameManager.Instance.hClothes == 4)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.8f,-0.2f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
                            		}

                            		if (GameManager.Instance.hClothes == 5)
                            		{
						   				GameObject.Find("click1").GetComponent<AudioSource>().Play();
						   				GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
									iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.1f,0.1f,0)));
									gameObject.GetComponent<BoxCollider2D>().enabled = false;
									gameObject.GetComponent<Animator>().enabled = false;
									GameObject.Find("Hanging_Main").GetComponent<Hanging_Main>().CtoGarden.gameObject.SetActive(true);
									GameObject.Find("hand").SetActive (false);
                            		}
						}

                        	}
                    	}
                	}
            	}
        	}

    	}


	/// <summary>
	/// Raised on every drag frame, whether or not the item is hung.
	/// </summary>
	public event Action ActionMoveEvent;

	/// <summary>
	/// The item is put back at the press position on release, unless it was hung in this drag
	/// (isDrag cleared): the tween carries it to its slot, and its collider is off, so it gets no
	/// further mouse events.
	/// </summary>
	void OnMouseUp()
	{
        Cursor.visible = true;
        // Raised before the reset below, so subscribers see where the item was let go.
        if (ActionUpEvent != null)
		{
			ActionUpEvent();
           
		}
        	// Only a drag that did not hang the item is undone. Example: pressed at (2,3) and
        	// released at (5,0), outside the band, isDrag is still true and the item jumps back to
        	// (2,3).
        	if (isDrag)
        		gameObject.transform.position = GameManager.Instance.is_old_position;
		// Keeps the flag false between drags; OnMouseDown sets it again.
		isDrag = false;
	}

	/// <summary>
	/// Raised on every release, whether the item was hung or not.
	/// </summary>
	public event Action ActionUpEvent;
}
