/*
 * Makes an object follow the mouse while it is held, hiding the cursor during the drag and raising
 * press, move and release events for any listeners.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;

    public event Action ActionDownEvent;

    void OnMouseDown()
    {
        // The object's depth from the camera, so the pointer maps to points at that depth.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The gap between the object and the pointer's world point at press time; adding it back
        // while dragging keeps the grab point under the pointer instead of jumping the object onto
        // it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
            Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    public event Action ActionMoveEvent;

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    public event Action ActionUpEvent;

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
