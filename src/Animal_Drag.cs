/*
 * Lets the player drag this object with the mouse, keeping it at its starting depth from the main
 * camera, and raises down, move and up events for listeners. A press saves the start position in
 * the shared GameManager, and every release puts the object back there.
 */
using UnityEngine;
using System;

public class Animal_Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
    private bool isDrag = false;
        
	
    void OnMouseDown()
    {
        // screenPoint holds the item's depth from the camera; the grab offset keeps the item from
        // jumping to the pointer.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();
        GameManager.Instance.is_old_position = gameObject.transform.position;
        isDrag = true;
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        // This runs after ActionUpEvent, so if a listener moves the object, that move is
        // overwritten by the saved start position.
        gameObject.transform.position = GameManager.Instance.is_old_position;
        isDrag = false;
    }
}
