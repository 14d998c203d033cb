/*
 * Lets the player drag a garden object with the mouse and, while it is held, checks whether it has
 * reached its target zone so that a fixed chain of steps moves on. A press records the grab offset
 * and the starting position in GameManager. Each drag frame moves the object and then runs the
 * branch chosen by its name or tag, and a release puts it back unless a branch placed it. A placed
 * object turns off its own Animator and BoxCollider2D and turns them on for the next object:
 * basket_back, pieces tagged kora, fence, fence1, vas, wood, wood1, leg, slide-upper, then boy.
 */
using System;
using UnityEngine;

public class Garden_Drag : MonoBehaviour
{
	private Vector3 screenPoint;
	/// <summary>
	/// The difference between the object's position and the pointer's world point at the press. It
	/// is added back on each drag frame so the object keeps the spot where it was grabbed instead
	/// of jumping under the pointer.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// True from a press until a branch places the object. Each placement branch requires it and
	/// clears it, so its sounds, counter and tweens run once per press even though OnMouseDrag runs
	/// every frame while the button is held. OnMouseUp reads it to decide whether to send the
	/// object back.
	/// </summary>
	bool isDrag = false;

	#region Action
	/// <summary>
	/// 触摸开始的事件
	/// </summary>
	public event Action ActionDownEvent;
	/// <summary>
	/// 触摸移动的事件
	/// </summary>
	public event Action ActionMoveEvent;
	/// <summary>
	/// 触摸结束的事件
	/// </summary>
	public event Action ActionUpEvent;
	#endregion
	
	void OnMouseDown()
	{
		
		offset=gameObject.transform.position-
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
			                                           Input.mousePosition.y,screenPoint.z));
		// The cursor stays hidden for the length of the drag; OnMouseUp shows it again.
		Cursor.visible=false;

		// Subscribers run before the click sound plays and before isDrag and the saved position
		// are set.
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}

		// The sound is looked up by name on every press. If there is no active object named
		// "click" with an AudioSource, this line throws, and the two lines after it never run.
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		isDrag =true;
		// The press position that OnMouseUp restores when the drop misses. GameManager holds a
		// single slot, so it always belongs to whichever object was pressed last.
		GameManager.Instance.is_old_position=gameObject.transform.position;
	}
	
	void OnMouseDrag()
	{
		
		Vector3 currentScreenPoint=new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		// The pointer is converted to world space and the press offset is added; the result
		// becomes the new position on every frame the button is held.
		Vector3 currentPosition=Camera.main.ScreenToWorldPoint(currentScreenPoint)+offset;
		transform.position = currentPosition; 

		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}

		// This branch runs on every drag frame of basket_back, with no zone or isDrag check. The
		// first movement straightens it and unlocks the objects named "1" to "9" by turning on
		// each one's Animator and BoxCollider2D.
		if(gameObject.transform.name=="basket_back")
		{
			iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,0,0)));

			// With its own collider off, basket_back cannot be pressed again after this drag.
			gameObject.GetComponent<BoxCollider2D>().enabled=false;
			gameObject.GetComponent<Animator>().enabled=false;

			GameObject.Find("1").GetComponent<Animator>().enabled=true;
			GameObject.Find("2").GetComponent<Animator>().enabled=true;
			GameObject.Find("3").GetComponent<Animator>().enabled=true;
			GameObject.Find("4").GetComponent<Animator>().enabled=true;
			GameObject.Find("5").GetComponent<Animator>().enabled=true;
			GameObject.Find("6").GetComponent<Animator>().enabled=true;
			GameObject.Find("7").GetComponent<Animator>().enabled=true;
			GameObject.Find("8").GetComponent<Animator>().enabled=true;
			GameObject.Find("9").GetComponent<Animator>().enabled=true;

			GameObject.Find("1").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("2").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("3").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("4").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("5").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("6").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("7").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("8").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("9").GetComponent<BoxCollider2D>().enabled=true;
		}

		// Pieces tagged kora count as dropped when their world position is inside the box x
		// between -4 and -2, y between -1.76 and 0.09, with all bounds exclusive. For example,
		// (-3.0, -0.5) qualifies, while (-1.9, -0.5) does not because x is not below -2.
		if(gameObject.transform.tag=="kora")
		{
			if(gameObject.transform.position.x>-4)
			{
				if(gameObject.transform.position.x<-2)
				{
					if(gameObject.transform.position.y>-1.76f)
					{
						if(gameObject.transform.position.y<0.09f&& isDrag)
						{
							isDrag=false;
							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
							gameObject.GetComponent<BoxCollider2D>().enabled=false;
							gameObject.GetComponent<Animator>().enabled=false;
							// The piece tweens to a fixed spot and becomes a child of basket_back,
							// so later changes to basket_back, including hiding it, apply to the
							// piece as well. Sorting order 6 draws it above sprites with a lower
							// order on its layer.
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-3.22f,-2.11f,0)));
							gameObject.transform.parent=GameObject.Find("basket_back").transform;
							gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
							// A shared counter that Garden_Main sets to 0 in Start and watches for
							// the value 6. In this code it rises only here, once per placed piece.
							GameManager.Instance.koraCountGarden++;
						}
					}
				}
			}

			// This is checked on every drag frame of any kora piece, after the increment above, so
			// it fires on the frame the ninth piece lands. It hides the pieces and basket_back,
			// moves hand, slides bg after a two-second delay over two seconds, and unlocks fence.
			if(GameManager.Instance.koraCountGarden == 9)
			{
				GameObject.Find("1").SetActive(false);
				GameObject.Find("2").SetActive(false);
				GameObject.Find("3").SetActive(false);
				GameObject.Find("4").SetActive(false);
				GameObject.Find("5").SetActive(false);
				GameObject.Find("6").SetActive(false);
				GameObject.Find("7").SetActive(false);
				GameObject.Find("8").SetActive(false);
				GameObject.Find("9").SetActive(false);
				GameObject.Find("basket_back").SetActive(false);

				iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",new Vector3(-3.29f,1.25f,0),
				                                                  "islocal",true));
				
				iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("position",new Vector3(4.77f,0,0),
				                                                "time",2.0f,"delay",2.0f));

				GameObject.Find("fence").GetComponent<Animator>().enabled = true;
				GameObject.Find("fence").GetComponent<BoxCollider2D>().enabled = true;
			}

		}

		// fence and the later steps test localPosition, so their boxes are in the parent's space
		// rather than world space. fence qualifies for x between -4.52 and -0.38 and y between
		// -0.68 and 1.25.
		if(gameObject.transform.name == "fence")
		{
			if(gameObject.transform.localPosition.x>-4.52f)
			{
				if(gameObject.transform.localPosition.x<-0.38f)
				{
					if(gameObject.transform.localPosition.y>-0.68f)
					{
						if(gameObject.transform.localPosition.y<1.25f && isDrag)
						{
							isDrag=false;

							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
							
							GameObject.Find("fence").GetComponent<Animator>().enabled = false;
							GameObject.Find("fence").GetComponent<BoxCollider2D>().enabled = false;

							// With "islocal" set to true, the target is a local position, which
							// matches the local-space check above. The rotation to 70 degrees on z
							// that follows has no islocal flag.
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-3.61f,0.08f,0),
							                                              "islocal",true));

							iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,0,70)));

							// Placing fence passes the turn to fence1 by enabling its Animator and
							// collider; until then fence1 gets no mouse events.
							GameObject.Find("fence1").GetComponent<Animator>().enabled = true;
							GameObject.Find("fence1").GetComponent<BoxCollider2D>().enabled = true;
						}
					}
				}
			}
		}

		// fence1 uses a narrower x range, from -4.75 to -2.3. On success it moves hand and unlocks
		// vas, and this step plays no sound or particles.
		if(gameObject.transform.name == "fence1")
		{
			if(gameObject.transform.localPosition.x>-4.75f)
			{
				if(gameObject.transform.localPosition.x<-2.3f)
				{
					if(gameObject.transform.localPosition.y>-0.68f)
					{
						if(gameObject.transform.localPosition.y<1.25f && isDrag)
						{
							isDrag=false;

							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-3.01f,0.11f,0),
							                                     "islocal",true));
							
							iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,0,70)));

							GameObject.Find("fence1").GetComponent<Animator>().enabled = false;
							GameObject.Find("fence1").GetComponent<BoxCollider2D>().enabled = false;

							iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",new Vector3(-5.0f,0.96f,0),
							                                                  "islocal",true));

							GameObject.Find("vas").GetComponent<Animator>().enabled = true;
							GameObject.Find("vas").GetComponent<BoxCollider2D>().enabled = true;
						}
					}
				}
			}
		}

		// vas has no zone or isDrag check, so any drag frame completes the step. Merely moving it
		// straightens it, plays the feedback, moves hand and unlocks wood.
		if(gameObject.transform.name == "vas")
		{
			iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,0,0),"islocal",true));

			GameObject.Find("wood").GetComponent<Animator>().enabled = true;
			GameObject.Find("wood").GetComponent<BoxCollider2D>().enabled = true;

			GameObject.Find("vas").GetComponent<Animator>().enabled = false;
			GameObject.Find("vas").GetComponent<BoxCollider2D>().enabled = false;

			GameObject.Find("click1").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();

			iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",new Vector3(-2.31f,1.05f,0),"islocal",true));
		}

		// wood and wood1 use the same box, x between -3.75 and -0.76 and y between -1.36 and 0.25,
		// and both tween to scale 1. They differ in landing y (-0.35 against -0.17) and in what
		// they unlock next.
		if(gameObject.transform.name == "wood")
		{
			if(gameObject.transform.localPosition.x>-3.75f)
			{
				if(gameObject.transform.localPosition.x<-0.76f)
				{
					if(gameObject.transform.localPosition.y>-1.36f)
					{
						if(gameObject.transform.localPosition.y<0.25f && isDrag)
						{
							isDrag=false;

							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();

							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-2.19f,-0.35f,0),"islocal",true));
							
							iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1,1,1),"islocal",true));

							GameObject.Find("wood").GetComponent<Animator>().enabled = false;
							GameObject.Find("wood").GetComponent<BoxCollider2D>().enabled = false;

							GameObject.Find("wood1").GetComponent<Animator>().enabled = true;
							GameObject.Find("wood1").GetComponent<BoxCollider2D>().enabled = true;
						}
					}
				}
			}
		}

		if(gameObject.transform.name == "wood1")
		{
			if(gameObject.transform.localPosition.x>-3.75f)
			{
				if(gameObject.transform.localPosition.x<-0.76f)
				{
					if(gameObject.transform.localPosition.y>-1.36f)
					{
						if(gameObject.transform.localPosition.y<0.25f && isDrag)
						{
							isDrag=false;

							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-2.19f,-0.17f,0),"islocal",true));
							iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",new Vector3(-1.11f,-0.34f,0),"islocal",true));

							iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1,1,1),"islocal",true));

							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();

							GameObject.Find("wood1").GetComponent<Animator>().enabled = false;
							GameObject.Find("wood1").GetComponent<BoxCollider2D>().enabled = false;

							GameObject.Find("leg").GetComponent<Animator>().enabled = true;
							GameObject.Find("leg").GetComponent<BoxCollider2D>().enabled = true;
						}
					}
				}
			}
		}

		// The leg zone is x from -2.0 to -0.26 and y from -1.81 to -0.14. Placing the leg also
		// scrolls bg to x -3.4 after a two-second delay, then moves hand and rotates it to 180
		// degrees.
		if(gameObject.transform.name == "leg")
		{
			if(gameObject.transform.localPosition.x>-2.0f)
			{
				if(gameObject.transform.localPosition.x<-0.26f)
				{
					if(gameObject.transform.localPosition.y>-1.81f)
					{
						if(gameObject.transform.localPosition.y<-0.14f && isDrag)
						{
							isDrag=false;

							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();

							GameObject.Find("leg").GetComponent<Animator>().enabled = false;
							GameObject.Find("leg").GetComponent<BoxCollider2D>().enabled = false;

							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-1.14f,-1.59f,0),"islocal",true));

							iTween.RotateTo(gameObject,iTween.Hash("rotation",new Vector3(0,0,90)));

							iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("position",new Vector3(-3.4f,0,0),
							                                                "time",2.0f,"delay",2.0f));

							GameObject.Find("slide-upper").GetComponent<Animator>().enabled = true;
							GameObject.Find("slide-upper").GetComponent<BoxCollider2D>().enabled = true;

							iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",new Vector3(2.97f,1.14f,0),
							                                                  "islocal",true));

							iTween.RotateTo(GameObject.Find("hand"),iTween.Hash("rotation",new Vector3(0,0,180)));
						}
					}
				}
			}
		}

		// slide-upper and boy are tested against whole-number bounds. slide-upper needs x between
		// 3 and 6 and y between -1 and 2; boy needs the same x range with y between -3 and -2.
		if(gameObject.transform.name == "slide-upper")
		{
			if(gameObject.transform.localPosition.x>3)
			{
				if(gameObject.transform.localPosition.x<6)
				{
					if(gameObject.transform.localPosition.y>-1)
					{
						if(gameObject.transform.localPosition.y<2 && isDrag)
						{
							isDrag=false;

							GameObject.Find("slide-upper").GetComponent<Animator>().enabled = false;
							GameObject.Find("slide-upper").GetComponent<BoxCollider2D>().enabled = false;

							GameObject.Find("boy").GetComponent<Animator>().enabled = true;
							GameObject.Find("boy").GetComponent<BoxCollider2D>().enabled = true;

							GameObject.Find("click1").GetComponent<AudioSource>().Play();
							GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();

							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(4.7f,1.28f,0),"islocal",true));

							iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",new Vector3(4.07f,-0.03f,0),"islocal",true));

							iTween.RotateTo(GameObject.Find("hand"),iTween.Hash("rotation",new Vector3(0,0,90)));
						}
					}
				}
			}
		}

		if(gameObject.transform.name == "boy")
		{
			if(gameObject.transform.localPosition.x>3)
			{
				if(gameObject.transform.localPosition.x<6)
				{
					if(gameObject.transform.localPosition.y>-3)
					{
						if(gameObject.transform.localPosition.y<-2 && isDrag)
						{
							isDrag=false;

							GameObject.Find("boy").GetComponent<Animator>().enabled = false;
							GameObject.Find("boy").GetComponent<BoxCollider2D>().enabled = false;
							
							// Only the hand sprite is hidden. Its GameObject stays active, so
							// GameObject.Find("hand") can still find it.
							GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
							
							iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(3.68f,-0.08f,0),"islocal",true));

							// Invoke calls slideOn by its name after one second, so the move to
							// (3.68, -0.08) starts first. Renaming slideOn breaks this call
							// without a compile error.
							Invoke("slideOn",1.0f);

							// Shows the CtoKitchen button that Garden_Main hid in Start. This
							// needs an active object named Garden_Main that has that component.
							GameObject.Find("Garden_Main").GetComponent<Garden_Main>().CtoKitchen.gameObject.SetActive(true);
						}
					}
				}
			}
		}

	}

	/// <summary>
	/// Called on release. It shows the cursor again and fires ActionUpEvent before deciding where
	/// the object ends up.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible=true;
		
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
		
		// A release restores the press position, unless the drop placed the piece (isDrag cleared):
		// it reaches its slot through the iTween move, which may have finished already.
		if(isDrag)
			transform.position = GameManager.Instance.is_old_position;
		
		isDrag=false;
	}
	
	/// <summary>
	/// Reached here only through Invoke. It tweens the object in local space to (2.32, -1.78) over
	/// three seconds.
	/// </summary>
	public void slideOn()
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(2.32f,-1.78f,0),"islocal",true,"time",3.0f));
	}

}
