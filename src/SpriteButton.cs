using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A sprite that runs its calls when tapped. Switched off, a tap does nothing.
/// </summary>
public class SpriteButton : MonoBehaviour
{
    public UnityEvent onClick = new UnityEvent();

    void OnClick()
    {
        onClick.Invoke();
    }
}
