/*
 * Trigger near the powder tray that handles the detergent bottle. When an object tagged Bottle
 * enters, it records the bottle and disables its collider, drag and tool components. It then plays
 * the bottle's first TweenPosition from where the bottle was dropped. The first entry also sets
 * IsPowderAdded and hides arrows 2 and 5 a second later. The other public methods act on the
 * stored bottle using tween indices 0 and 1. So a trigger must have recorded it first, and the
 * bottle needs two of each tween in that order.
 */
using UnityEngine;

public class SceneThreeBottleRotate : MonoBehaviour {

    protected GameObject bottle;
    public GameObject Arrow5;
    public GameObject Arrow2;
    public GameObject WashingPowder;

    public void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "Bottle") {
            //turn off Arrow5
            if (!Singleton<GameManager>.Instance.IsPowderAdded) {
                Invoke("CloseArrowPowderTray", 1f);
                Singleton<GameManager>.Instance.IsPowderAdded = true;
            }
            bottle = other.gameObject;
            other.GetComponent<BoxCollider2D>().enabled = false;
            other.GetComponent<UIDragObject>().enabled = false;
            other.GetComponent<ToolController>().enabled = false;
            // Setting from to the current position makes the move start at the drop point instead
            // of jumping to a fixed start.
            other.gameObject.GetComponents<TweenPosition>()[0].from = other.gameObject.transform.localPosition;
            other.gameObject.GetComponents<TweenPosition>()[0].ResetToBeginning();
            other.gameObject.GetComponents<TweenPosition>()[0].PlayForward();
        }
    }
    public void RotateFoward() {
        // Calling this before any bottle entered leaves bottle null and throws.
        bottle.GetComponents<TweenRotation>()[0].ResetToBeginning();
        bottle.GetComponents<TweenRotation>()[0].enabled = true;
    }

    public void RotateBack() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.SoapPouring);
        WashingPowder.SetActive(true);
        bottle.GetComponents<TweenRotation>()[1].ResetToBeginning();
        bottle.GetComponents<TweenRotation>()[1].enabled = true;
    }

    public void GoBackToInitialPosition() {
        bottle.GetComponents<TweenPosition>()[1].ResetToBeginning();
        bottle.GetComponents<TweenPosition>()[1].enabled = true;
    }

    /// <summary>
    /// This undoes the disabling done on entry, so the bottle can be dragged and dropped again.
    /// </summary>
    public void GetControllsBack() {
        bottle.GetComponent<BoxCollider2D>().enabled = true;
        bottle.GetComponent<UIDragObject>().enabled = true;
        bottle.GetComponent<ToolController>().enabled = true;
    }

    public void CloseArrowPowderTray() {
        Arrow2.SetActive(false);
        Arrow5.SetActive(false);
    }
}
