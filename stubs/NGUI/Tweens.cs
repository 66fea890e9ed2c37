// Stand-in for NGUI's tweens and drag script: while enabled, a tween moves its value from `from`
// to `to` (or back) over `duration`, then stops and runs its onFinished calls.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public abstract class UITweener : MonoBehaviour
{
    public Vector3 from, to;
    public float duration = 1;
    public List<PersistentCall> onFinished = new List<PersistentCall>();
    float factor;
    int direction = 1;

    protected abstract void SetValue(Vector3 value);

    public void PlayForward() { direction = 1; enabled = true; }
    public void PlayReverse() { direction = -1; enabled = true; }

    public void ResetToBeginning()
    {
        factor = direction > 0 ? 0 : 1;
        SetValue(Vector3.Lerp(from, to, factor));
    }

    void Update()
    {
        factor = System.Math.Clamp(factor + direction * Time.deltaTime / duration, 0, 1);
        SetValue(Vector3.Lerp(from, to, factor));
        if (factor == (direction > 0 ? 1 : 0))
        {
            enabled = false;
            foreach (PersistentCall call in onFinished.ToArray()) call.Invoke();
        }
    }
}

public class TweenPosition : UITweener
{
    protected override void SetValue(Vector3 value) { transform.localPosition = value; }
}

public class TweenRotation : UITweener
{
    protected override void SetValue(Vector3 value) { transform.localEulerAngles = value; }
}

public class TweenScale : UITweener
{
    protected override void SetValue(Vector3 value) { transform.localScale = value; }
}

/// <summary>Moves its object by the drag while enabled.</summary>
public class UIDragObject : MonoBehaviour
{
    void OnDrag(Vector2 delta) { transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0); }
}
