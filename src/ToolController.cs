using UnityEngine;

/// <summary>
/// On a draggable item. It tells the menu when the item is picked up and let go, and puts the item
/// back where it was picked up. Scripts switch it off while the item must stay where it is.
/// </summary>
public class ToolController : MonoBehaviour
{
    private Vector3 startPosition;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            startPosition = transform.localPosition;
            gameObject.SendMessageUpwards("OnDragEnter", gameObject);
        }
        else
        {
            gameObject.SendMessageUpwards("OnDragEnd", gameObject);
            transform.localPosition = startPosition;
        }
    }
}
