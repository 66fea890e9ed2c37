/*
 * Drives the washing-machine scene. Update calls MainGameLogic every frame. It reads GameManager's
 * laundry, powder, water-lever and on-button flags and sets laundry as added once
 * TotalObjectsInSceneThree reaches zero. For whichever step is next, it schedules a help arrow 10
 * seconds out. Once all four flags hold, it closes door and tray, locks the lever, starts washing
 * after 1 second and calls the clock after 10. The clock freezes time, and NextStage resets the
 * shared state and pushes SceneFour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneThree : BaseMenu {

    public GameObject DoorOpenSprite;
    public GameObject DoorClosedSprite;
    public GameObject DoorWithClothes;
    public GameObject InnerSection;
    public GameObject TrayOpenSprite;
    public GameObject TrayClosedSprite;
    public GameObject GreenButtonSprite;
    public GameObject RedButtonSprite;
    public GameObject WaterLever;
    public GameObject WashingMachine;
    public GameObject Clock;
    public GameObject Bottle;
    public GameObject WaterEffects;
    public GameObject BottomBubbles;
    public GameObject FloatingBubbles;
    public GameObject HelpingArrow1;
    public GameObject HelpingArrow2;
    public GameObject HelpingArrow3;
    public GameObject HelpingArrow4;
    public GameObject HelpingArrow5;
    public GameObject StartObjectiveMessage;
    public Camera cam;

    /// <summary>
    /// Each InvokeCheck flag is true while its timed call may be scheduled. Scheduling sets it
    /// false. The help method sets it true again, so an unfinished step re-shows its arrow every 10
    /// seconds. InvokeCheckForMachineOn is never reset, so washing starts only once per menu
    /// instance.
    /// </summary>
    private bool InvokeCheckForMachineOn = true;
    private bool InvokeCheckForLaundryArrow = true;
    private bool InvokeCheckForSoapArrow = true;
    private bool InvokeCheckForWaterLeverArrow = true;
    private bool InvokeCheckForOnButtonArrow = true;

    void Start() {
        //Ipad Version
        float ratio = cam.aspect;
        string aspectratio = ratio.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
        //Aspect Ratio Wise
        switch (aspectratio.Substring(0,4)) {
            // Only 4:3 moves HelpingArrow3. It also moves the tween's from and to, so the arrow
            // bobs around the new spot rather than snapping back.
            case "1.33":
                Vector3 pos1 = new Vector3(-454.9f, 86, 0);
                Vector3 pos2 = new Vector3(-454.9f, 45.4f, 0);
                HelpingArrow3.GetComponent<Transform>().localPosition = pos1;
                HelpingArrow3.GetComponent<TweenPosition>().from = pos1;
                HelpingArrow3.GetComponent<TweenPosition>().to = pos2;
                Debug.Log("Aspect ratio is 4:3");
                break;
            case "1.50":
                Debug.Log("Aspect ratio is 3:2");
                break;
            case "0.67":
                Debug.Log("Aspect ratio is 2:3");
                break;
            case "0.56":
                Debug.Log("Aspect ratio is 9:16");
                break;
            case "1.78":
                Debug.Log("Aspect ratio is 16:9");
                break;
            default:
                break;
        }

        //Ad
        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
            ConsoliAds.Instance.ShowInterstitial(1);
        }

        StartObjectiveMessage.SetActive(true);
    }

    private void Update() {
        MainGameLogic();
    }

    //public function to open and close the door of Washing Machine
    public void OpenTheDoor() {
        // Once laundry is added, a press shows the closed door instead, so the door cannot be
        // reopened.
        if (!Singleton<GameManager>.Instance.IsLaundryAdded) {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.DoorOpening);
            DoorOpenSprite.SetActive(true);
            DoorClosedSprite.SetActive(false);          
            InnerSection.SetActive(true);
        } else {
            DoorOpenSprite.SetActive(false);
            DoorClosedSprite.SetActive(true);
            InnerSection.SetActive(false);
        }
    }

    public void CloseTheDoor() {
        // The loaded-door sprite is only ever turned on here, so it stays visible once laundry is
        // in.
        if (Singleton<GameManager>.Instance.IsLaundryAdded) {
            DoorWithClothes.SetActive(true);
        }
        DoorOpenSprite.SetActive(false);
        DoorClosedSprite.SetActive(true);
        InnerSection.SetActive(false);
    }

    public void OpenTheTray() {
        // If the arrow has not appeared yet, its flag stays false, so MainGameLogic does not
        // schedule it again.
        CancelInvoke("HelpArrowSoapAdding");
        if (!Singleton<GameManager>.Instance.IsPowderAdded) {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.TrayOpening);
            TrayClosedSprite.SetActive(false);
            TrayOpenSprite.SetActive(true);
            HelpingArrow5.SetActive(false);
        } else {
            TrayClosedSprite.SetActive(true);
            TrayOpenSprite.SetActive(false);           
        }
    }

    public void CloseTheTray() {
        TrayClosedSprite.SetActive(true);
        TrayOpenSprite.SetActive(false);
    }

    public void TurnOnWashingMachine() {
        // Only the sprites change here. IsOnButtonPressed is set only by TurnOffWashingMachine.
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[0]);
        GreenButtonSprite.SetActive(true);
        RedButtonSprite.SetActive(false);
    }

    public void TurnOffWashingMachine() {
        //checking if the water lever is pressed so as to allow on button
        if (Singleton<GameManager>.Instance.IsPowderAdded && Singleton<GameManager>.Instance.IsLaundryAdded && Singleton<GameManager>.Instance.IsWaterLeverPressed) {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[0]);
            HelpingArrow4.SetActive(false);
            GreenButtonSprite.SetActive(true);
            RedButtonSprite.SetActive(false);
            Singleton<GameManager>.Instance.IsOnButtonPressed = true;
        } else {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[0]);
            GreenButtonSprite.SetActive(false);
            RedButtonSprite.SetActive(true);
        }
    }

    public void TurnOnAnimationOnce() {
        if (!Singleton<GameManager>.Instance.IsWaterLeverPressed) {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.WaterLever);
            // Only the first press sets the flag and drops the lever arrow. Every press plays the
            // lever animation for one second with the button disabled.
            Singleton<GameManager>.Instance.IsWaterLeverPressed = true;
            CancelInvoke("HelpArrowWaterLeverAdding");
            HelpingArrow3.SetActive(false);
        }
        WaterLever.GetComponent<UnityEngine.UI.Button>().enabled = false;
        WaterLever.GetComponent<Animator>().enabled = true;
        // Cancelling first means only one EnableOff is pending, so quick presses cannot re-enable
        // the button early.
        CancelInvoke("EnableOff");
        Invoke("EnableOff", 1f);
    }

    public void EnableOff() {
        // Rebind returns the animator to its default pose, so the next enable plays from the
        // start.
        WaterLever.GetComponent<Animator>().Rebind();
        WaterLever.GetComponent<Animator>().enabled = false;
        WaterLever.GetComponent<UnityEngine.UI.Button>().enabled = true;
    }

    public void WashingMachineActivated() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.WashingMachineRunning);
        CancelInvoke("HelpArrowOnButtonAdding");
        HelpingArrow4.SetActive(false);
        WaterEffects.SetActive(true);
        BottomBubbles.SetActive(true);
        FloatingBubbles.SetActive(true);
        WashingMachine.GetComponent<TweenRotation>().enabled = true;
        DoorWithClothes.GetComponent<TweenRotation>().enabled = true;
    }

    public void DisableWaterLever() {
        WaterLever.GetComponent<UnityEngine.UI.Button>().enabled = false;
    }

    public void ClockForCompletion() {
        Bottle.GetComponent<BoxCollider2D>().enabled = false;
        // With no name given, CancelInvoke drops every pending Invoke on this behaviour, including
        // help arrows, so none appears during the clock.
        CancelInvoke();
        Clock.SetActive(true);
        // timeScale is global. WaitForSecondsRealtime still counts while it is 0, and NextStage
        // sets it back to 1 three real seconds later.
        Time.timeScale = 0;
        StartCoroutine(NextStage());
    }

    IEnumerator NextStage() {
        yield return new WaitForSecondsRealtime(3);
        Time.timeScale = 1;
        // Resetting the counter to 11 and all four flags lets a later visit start this scene from
        // scratch.
        Singleton<GameManager>.Instance.TotalObjectsInSceneThree = 11;
        Singleton<GameManager>.Instance.IsPowderAdded = false;
        Singleton<GameManager>.Instance.IsLaundryAdded = false;
        Singleton<GameManager>.Instance.IsOnButtonPressed = false;
        Singleton<GameManager>.Instance.IsWaterLeverPressed = false;
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneFour);
    }

    //function to controll the main washingmachine game logic
    public void MainGameLogic() {
        //help for first time doors are opened
        if (!Singleton<GameManager>.Instance.IsLaundryAdded && InvokeCheckForLaundryArrow == true) {
            InvokeCheckForLaundryArrow = false;
            Invoke("HelpArrowLaundryAdding", 10f);
        }

        if (Singleton<GameManager>.Instance.IsLaundryAdded && !Singleton<GameManager>.Instance.IsPowderAdded) {
            CancelInvoke("HelpArrowLaundryAdding");
            if (InvokeCheckForSoapArrow == true) {
                InvokeCheckForSoapArrow = false;
                Invoke("HelpArrowSoapAdding", 10f);
            }
        }

        //help for water lever
        if (Singleton<GameManager>.Instance.IsLaundryAdded && Singleton<GameManager>.Instance.IsPowderAdded && !Singleton<GameManager>.Instance.IsWaterLeverPressed) {
            CancelInvoke("HelpArrowSoapAdding");
            if (InvokeCheckForWaterLeverArrow == true) {
                InvokeCheckForWaterLeverArrow = false;
                Invoke("HelpArrowWaterLeverAdding", 10f);
            }
        }

        //help for on button
        if (Singleton<GameManager>.Instance.IsLaundryAdded && Singleton<GameManager>.Instance.IsPowderAdded && Singleton<GameManager>.Instance.IsWaterLeverPressed && !Singleton<GameManager>.Instance.IsOnButtonPressed) {
            CancelInvoke("HelpArrowWaterLeverAdding");
            if (InvokeCheckForOnButtonArrow == true) {
                InvokeCheckForOnButtonArrow = false;
                Invoke("HelpArrowOnButtonAdding", 10f);
            }
        }

        //How many pairs of clothes are to be added
        if (Singleton<GameManager>.Instance.TotalObjectsInSceneThree <= 0) {
            Singleton<GameManager>.Instance.IsLaundryAdded = true;
            HelpingArrow1.SetActive(false);
        }

        //all the conditions for the machine is functional
        if (Singleton<GameManager>.Instance.IsLaundryAdded && Singleton<GameManager>.Instance.IsPowderAdded && Singleton<GameManager>.Instance.IsOnButtonPressed && Singleton<GameManager>.Instance.IsWaterLeverPressed) {
            CloseTheDoor();
            CloseTheTray();
            DisableWaterLever();
            if (InvokeCheckForMachineOn == true) {
                InvokeCheckForMachineOn = false;
                Invoke("WashingMachineActivated", 1f);
                Invoke("ClockForCompletion", 10f);
            }
        }
    }

    /// <summary>
    /// These help methods and EnableOff, WashingMachineActivated and ClockForCompletion are called
    /// by name through Invoke and CancelInvoke strings, so renaming one silently breaks its timer.
    /// </summary>
    public void HelpArrowLaundryAdding() {
        InvokeCheckForLaundryArrow = true;
        HelpingArrow1.SetActive(true);
    }

    /// <summary>
    /// Arrows 2 and 5 are hidden again by OpenTheTray and by the bottle trigger in
    /// SceneThreeBottleRotate.
    /// </summary>
    public void HelpArrowSoapAdding() {
        InvokeCheckForSoapArrow = true;
        HelpingArrow2.SetActive(true);
        HelpingArrow5.SetActive(true);
    }

    public void HelpArrowWaterLeverAdding() {
        InvokeCheckForWaterLeverArrow = true;
        HelpingArrow3.SetActive(true);
    }

    public void HelpArrowOnButtonAdding() {
        InvokeCheckForOnButtonArrow = true;
        HelpingArrow4.SetActive(true);
    }

}
