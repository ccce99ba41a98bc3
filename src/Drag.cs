/*
 * Lets the player drag this object with the mouse, raising down, move and up events, and returns
 * it on release to where it was pressed. OnMouseDown saves that start position in the shared
 * GameManager, OnMouseDrag makes the object follow the pointer, and OnMouseUp puts it back.
 */
using UnityEngine;
using System;


[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
   
    #region DragEvent
    private bool isDrag;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    #endregion
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        // Storing the offset between pointer and object keeps the grabbed spot under the pointer
        // rather than snapping the object's origin to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        isDrag = true;
        GameManager.Instance.is_old_position = gameObject.transform.position;
        GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
    }

    void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = cursorPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        // The drag sound starts only when it is not already playing, so it plays through while the
        // item is dragged.
        AudioSource dragsound = GameObject.Find("dragsound").GetComponent<AudioSource>();
        if (!dragsound.isPlaying)
        {
            dragsound.Play();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // This is read after ActionUpEvent runs, so a handler that updates is_old_position chooses
        // where the object lands.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }
}
