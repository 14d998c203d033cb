/*
 * Lets the player drag garments tagged "1" to "5" and hang them in order. Each drop inside the
 * world box x between -4 and 4, y between -1 and 1 raises GameManager.hClothes, and the garment
 * snaps to its peg and locks only when the new count equals its tag. An unlocked garment, whose
 * collider is still on, goes back to its press position on release.
 */
using System;
using UnityEngine;

/// <summary>
/// OnMouseUp reads the BoxCollider2D to tell a locked garment from a loose one, so the component
/// must be present.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Hanging_Drag : MonoBehaviour
{
	bool isDrag = false;
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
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
		// The object's screen depth at the press. It is reused as z for every pointer conversion,
		// so the drag stays at the object's own distance from the camera.
		screenPoint=Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset=gameObject.transform.position-
				Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
				                                           Input.mousePosition.y,screenPoint.z));
		Cursor.visible=false;

		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}

		isDrag=true;
		GameManager.Instance.is_old_position=gameObject.transform.position;

	}
	
	void OnMouseDrag()
	{

		Vector3 currentScreenPoint=new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 currentPosition=Camera.main.ScreenToWorldPoint(currentScreenPoint)+offset;
		transform.position = currentPosition; 

		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}

		if(gameObject.transform.tag == "1")
		{
			if(gameObject.transform.position.x>-4)
			{
				if(gameObject.transform.position.x<4)
				{
					if(gameObject.transform.position.y>-1)
					{
						// A worked case: the first qualifying drop of any garment makes hClothes
						// 1, so only tag "1" snaps. Dropping tag "2" first still raises the count
						// to 1, does not snap, and its release sends it back. The counter rises on
						// every qualifying drop, matched or not.
						if(gameObject.transform.position.y<1 && isDrag)
						{
							isDrag=false;

							GameManager.Instance.hClothes++;

							if(GameManager.Instance.hClothes == 1)
							{
								// Each tag has its own fixed world target, stepping right and
								// slightly up from (-2.7, -0.6) for tag "1" to (3.1, 0.1) for tag
								// "5".
								iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-2.7f,-0.6f,0f)));

								// Turning off the collider locks the garment: it can no longer be
								// pressed, and OnMouseUp leaves it at its tween target.
								gameObject.GetComponent<BoxCollider2D>().enabled = false;
							}
						}
					}
				}
			}
		}

		if(gameObject.transform.tag == "2")
		{
			if(gameObject.transform.position.x>-4)
			{
				if(gameObject.transform.position.x<4)
				{
					if(gameObject.transform.position.y>-1)
					{
						if(gameObject.transform.position.y<1 && isDrag)
						{
							isDrag=false;

							GameManager.Instance.hClothes++;

							if(GameManager.Instance.hClothes == 2)
							{
								iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(-1.1f,-0.4f,0f)));

								gameObject.GetComponent<BoxCollider2D>().enabled = false;
							}
						}
					}
				}
			}
		}

		if(gameObject.transform.tag == "3")
		{
			if(gameObject.transform.position.x>-4)
			{
				if(gameObject.transform.position.x<4)
				{
					if(gameObject.transform.position.y>-1)
					{
						if(gameObject.transform.position.y<1 && isDrag)
						{
							isDrag=false;

							GameManager.Instance.hClothes++;

							if(GameManager.Instance.hClothes == 3)
							{
								iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0.5f,-0.3f,0f)));

								gameObject.GetComponent<BoxCollider2D>().enabled = false;
							}
						}
					}
				}
			}
		}

		if(gameObject.transform.tag == "4")
		{
			if(gameObject.transform.position.x>-4)
			{
				if(gameObject.transform.position.x<4)
				{
					if(gameObject.transform.position.y>-1)
					{
						if(gameObject.transform.position.y<1 && isDrag)
						{
							isDrag=false;

							GameManager.Instance.hClothes++;

							if(GameManager.Instance.hClothes == 4)
							{
								iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(1.8f,-0.2f,0f)));

								gameObject.GetComponent<BoxCollider2D>().enabled = false;
							}
						}
					}
				}
			}
		}

		if(gameObject.transform.tag == "5")
		{
			if(gameObject.transform.position.x>-4)
			{
				if(gameObject.transform.position.x<4)
				{
					if(gameObject.transform.position.y>-1)
					{
						if(gameObject.transform.position.y<1 && isDrag)
						{
							isDrag=false;

							GameManager.Instance.hClothes++;

							if(GameManager.Instance.hClothes == 5)
							{
								iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(3.1f,0.1f,0f)));

								gameObject.GetComponent<BoxCollider2D>().enabled = false;
							}
						}
					}
				}
			}
		}
	}

	void OnMouseUp()
	{

		Cursor.visible=true;
		
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
		
		// Unlike the garden drag, isDrag is not cleared here. It is set again on the next press in
		// any case. A locked garment (collider off) stays with its tween, which may have finished.
		if(GetComponent<BoxCollider2D>().enabled)
			transform.position = GameManager.Instance.is_old_position;
	}

}
