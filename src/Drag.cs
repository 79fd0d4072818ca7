/*
 * Makes the object follow the mouse while it is held, then returns it to where it was picked up
 * when released. On press it stores the grab offset, raises ActionDownEvent, saves the start
 * position in GameManager.Instance.is_old_position and, for the tissue paper or injection icon,
 * pauses that object's animation and shows its indicator. Each drag frame moves the object and
 * raises ActionMoveEvent. On release it raises ActionUpEvent, undoes the indicator changes and
 * snaps the object back.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so the
/// BoxCollider is needed for dragging to work at all.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{


    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;


    void OnMouseDown()
    {
        // The offset keeps the grab point under the cursor. For example, with the object at
        // (2,1,0) and the cursor at world (1.5,1,0), the offset is (0.5,0,0), so the object does
        // not jump to centre itself on the cursor.
        offset = gameObject.transform.position - 
                 Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, 
                                                            Input.mousePosition.y, screenPoint.z));
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // Because the start position is kept in one shared GameManager slot, only one object can
        // be dragged at a time; OnMouseUp reads it back.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        if (gameObject.transform.tag == "tissue_paper")
        {
            GameObject.Find("tissue_white").GetComponent<Animator>().enabled = false;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
        }
        if (gameObject.transform.name == "injection_icon")
        {
            GameObject.Find("injection_icon").GetComponent<Animator>().enabled = false;
            GameObject.Find("injection_firstaid_indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("injection_firstaid_indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("injection_firstaid_indicator").GetComponent<BoxCollider>().enabled = true;
        }     
    }


    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }


    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {

            // Handlers run before the snap-back below, so they still see the position where the
            // object was dropped.
            ActionUpEvent();
        }

        if (gameObject.transform.tag == "tissue_paper")
        {
            GameObject.Find("tissue_white").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
        }
        if (gameObject.transform.name == "injection_icon")
        {
            GameObject.Find("injection_icon").GetComponent<Animator>().enabled = true;
            GameObject.Find("injection_firstaid_indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("injection_firstaid_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("injection_firstaid_indicator").GetComponent<BoxCollider>().enabled = false;
        }
        // The object always returns to its start position, whatever the handlers did with its
        // position.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }
}
