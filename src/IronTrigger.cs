/*
 * Drives ironing of one piece of clothing through 2D trigger contact with an iron and a spray
 * bottle. Start caches each tween's endpoints. While the iron overlaps, a cursor tween moves along
 * a bar; when the iron leaves, the cursor's local x decides the result: 12.1 to 98 counts as done
 * and 99.7 or more as burnt. One second later RemoveTheDoneClothe or ResetTheBurntClothe plays a
 * report tween and puts the cursor back at its start. IsBurntCheck blocks a second result until
 * that handler runs.
 */
using UnityEngine;

public class IronTrigger : MonoBehaviour
{
    public GameObject Iron, SprayBottle, SprayAnimation, BarCursor, BurntReport, VictoryReport;
    public Vector3 IronfromValue, IrontoValue, BottlefromValue, BottletoValue, CursorfromValue, CursortoValue, OriginalCursorFromValue, OriginalCursorToValue;
    public Vector3 BurntFromValue, BurntToValue, VictoryFromValue, VictoryToValue;
    public GameObject BasketClothes;
    public bool InvokeCheck = true, IsBurntCheck;

    // Start is called before the first frame update
    void Start()
    {
        // Saved once here so every later exit can put the tweens back to these endpoints after
        // they have played.
        IronfromValue = Iron.GetComponent<TweenRotation>().from;
        IrontoValue = Iron.GetComponent<TweenRotation>().to;

        BottlefromValue = SprayBottle.GetComponent<TweenRotation>().from;
        BottletoValue = SprayBottle.GetComponent<TweenRotation>().to;

        CursorfromValue = BarCursor.GetComponent<TweenPosition>().from;
        CursortoValue = BarCursor.GetComponent<TweenPosition>().to;

        // The cursor endpoints are stored twice: the Cursor pair is a working copy reread on each
        // iron exit, and the Original pair is only read, to restart the bar after a clothe
        // finishes or burns.
        OriginalCursorFromValue = BarCursor.GetComponent<TweenPosition>().from;
        OriginalCursorToValue = BarCursor.GetComponent<TweenPosition>().to;

        BurntFromValue = BurntReport.GetComponent<TweenScale>().from;
        BurntToValue = BurntReport.GetComponent<TweenScale>().to;

        VictoryFromValue = VictoryReport.GetComponent<TweenScale>().from;
        VictoryToValue = VictoryReport.GetComponent<TweenScale>().to;
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "Iron")
        {
            Iron.transform.Find("Steam").gameObject.SetActive(true);
            Iron.GetComponent<TweenRotation>().PlayForward();

            // Reapplies the working endpoints on each frame of contact, so after a reset the tween
            // runs from the original start again.
            BarCursor.GetComponent<TweenPosition>().from = CursorfromValue;
            BarCursor.GetComponent<TweenPosition>().to = CursortoValue;

            // Enabling the tween lets the cursor move; exit disables it, so it only advances while
            // the iron stays in contact.
            BarCursor.GetComponent<TweenPosition>().enabled = true;

        }

        if (other.gameObject.name == "SprayBottle")
        {
            SprayBottle.GetComponent<TweenRotation>().PlayForward();
            SprayAnimation.SetActive(false);
            SprayAnimation.SetActive(true);
            // The guard lets only one spray sound and deactivation be pending at a time, even though
            // this runs every frame of contact.
            if (InvokeCheck)
            {
                Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Spray);
                InvokeCheck = false;
                Invoke("SprayBottleDeactivate", 4);
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.gameObject.name == "Iron")
        {
            Iron.transform.Find("Steam").gameObject.SetActive(false);
            Iron.GetComponent<TweenRotation>().PlayReverse();
            Iron.GetComponent<TweenRotation>().from = IronfromValue;
            Iron.GetComponent<TweenRotation>().to = IrontoValue;
            Iron.GetComponent<TweenRotation>().ResetToBeginning();

            BarCursor.GetComponent<TweenPosition>().enabled = false;

            // Stores the cursor tween's endpoints as they are now; the next stay writes them back
            // before re-enabling the tween.
            CursorfromValue = BarCursor.GetComponent<TweenPosition>().from;
            CursortoValue = BarCursor.GetComponent<TweenPosition>().to;
            //Position is Localposition
            if(BarCursor.transform.localPosition.x >= 12.1f && BarCursor.transform.localPosition.x <= 98 && IsBurntCheck == false)
            {
                // Hides the child named like this object itself; the burn path later shows that
                // same child again.
                this.transform.Find(this.name).gameObject.SetActive(false);
                // Stops another exit from scoring this clothe again during the one-second wait.
                IsBurntCheck = true;
                //Success
                Debug.Log("Nicely done! On to the Next Clothe");
                Invoke("RemoveTheDoneClothe", 1);
            }
            else if(BarCursor.transform.localPosition.x >= 99.7f && IsBurntCheck == false)
            {
                this.transform.Find("Burn").gameObject.SetActive(true);
                IsBurntCheck = true;
                Debug.Log("Clothe has burned.");
                Invoke("ResetTheBurntClothe", 1);
            }

        }

        if (other.gameObject.name == "SprayBottle")
        {
            SprayBottle.GetComponent<TweenRotation>().PlayReverse();
            SprayBottle.GetComponent<TweenRotation>().from = BottlefromValue;
            SprayBottle.GetComponent<TweenRotation>().to = BottletoValue;
            SprayBottle.GetComponent<TweenRotation>().ResetToBeginning();
        }
    }


    /// <summary>
    /// Runs 4 s after the first spray. It hides the animation and allows another spray sound and
    /// deactivation to be scheduled.
    /// </summary>
    void SprayBottleDeactivate()
    {
        SprayAnimation.SetActive(false);
        InvokeCheck = true;
    }

    public void ResetTheBurntClothe()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.ErrorSound);
        BurntReport.SetActive(true);
        // The report is shown first, then BurntReportReverseAndReset plays its scale tween
        // backwards and hides it one second later.
        Invoke("BurntReportReverseAndReset", 0);

        IsBurntCheck = false;
        // Restores the clothe and clears IsBurntCheck so the same piece can be ironed again from
        // the start of the bar.
        this.transform.Find(this.name).gameObject.SetActive(true);
        this.transform.Find("Burn").gameObject.SetActive(false);

        // The transform and the working endpoints are moved back together, so the next stay
        // doesn't resume from the burnt position.
        BarCursor.transform.localPosition = OriginalCursorFromValue;
        CursorfromValue = OriginalCursorFromValue;
        CursortoValue = OriginalCursorToValue;
        BarCursor.GetComponent<TweenPosition>().ResetToBeginning();
    }

    public void RemoveTheDoneClothe()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.SuccessSound);
        VictoryReport.SetActive(true);
        Invoke("VictoryReportReverseAndReset", 0);

        this.gameObject.SetActive(false);

        IsBurntCheck = false;
        // Re-enables dragging, the tool controller and the collider on the first eight children of
        // BasketClothes; there must be at least eight children, each with all three components, or
        // this loop throws.
        for (int i = 0; i < 8; i++)
        {
            //set tool controller's enable to true
            BasketClothes.transform.GetChild(i).gameObject.GetComponent<UIDragObject>().enabled = true;
            BasketClothes.transform.GetChild(i).gameObject.GetComponent<ToolController>().enabled = true;
            BasketClothes.transform.GetChild(i).gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }
        Singleton<GameManager>.Instance.IsIroning = false;
        Singleton<GameManager>.Instance.TotalObjectsInSceneSix--;
        BarCursor.transform.localPosition = OriginalCursorFromValue;
        CursorfromValue = OriginalCursorFromValue;
        CursortoValue = OriginalCursorToValue;
        BarCursor.GetComponent<TweenPosition>().ResetToBeginning();
        Debug.Log("OriginalCursorFromValue: " + OriginalCursorFromValue);
        Debug.Log("CursorfromValue: " + CursorfromValue);


    }

    /// <summary>
    /// Same pattern as VictoryReportReverseAndReset: play the scale tween backwards, restore its
    /// cached endpoints, rewind it, then hide the report after one second.
    /// </summary>
    public void BurntReportReverseAndReset()
    {
        BurntReport.GetComponent<TweenScale>().PlayReverse();
        BurntReport.GetComponent<TweenScale>().from = BurntFromValue;
        BurntReport.GetComponent<TweenScale>().to = BurntToValue;
        BurntReport.GetComponent<TweenScale>().ResetToBeginning();
        Invoke("StopBurnt", 1);
    }

    public void StopBurnt()
    {
        BurntReport.SetActive(false);
    }

    public void VictoryReportReverseAndReset()
    {
        VictoryReport.GetComponent<TweenScale>().PlayReverse();
        VictoryReport.GetComponent<TweenScale>().from = VictoryFromValue;
        VictoryReport.GetComponent<TweenScale>().to = VictoryToValue;
        VictoryReport.GetComponent<TweenScale>().ResetToBeginning();
        Invoke("StopVictory", 1);
    }

    public void StopVictory()
    {
        VictoryReport.SetActive(false);
    }
}
