/*
 * Runs the reward stage: each call to ExtraToyUnlock reveals one toy chosen by the saved
 * HowManyUnlocked count, stores it in PlayerPrefs and plays a matching particle effect. Start
 * rearranges the layout for a 4:3 screen and redraws every toy already saved as unlocked. After
 * the effect, NextScene either shows the next-stage button or, if the player hasn't rated yet,
 * schedules a rate-us prompt. RateUsThingy, the prompt's handler, opens the rating page once and
 * then shows that button. Toy and rating flags live in PlayerPrefs, so they persist between
 * sessions.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class SceneEleven : BaseMenu
{
    public GameObject NextStageButton, ButtonToUnlock;
    public GameObject Bed1, Bed2, Shadow1, Shadow2;
    public GameObject Boat, Car, Dart, Doll, Drum, Robot;
    public GameObject p1, p2, p3, p4, p5, p6;
    public Camera cam;
    public GameObject RateUsMessage;
    public GameObject Girl, Boy;

    private void Start()
    {
        // Rewinds the character tweens but does not play them; the characters are only activated
        // by RateUsMessageFunction.
        Girl.GetComponent<TweenPosition>().ResetToBeginning();
        Boy.GetComponent<TweenPosition>().ResetToBeginning();
        float ratio = cam.aspect;
        string formatted = ratio.ToString("F2", CultureInfo.InvariantCulture);
        // Only the 4:3 case moves anything; p2 isn't repositioned there, and every other ratio
        // keeps the scene's layout.
        switch (formatted.Substring(0, 4))
        {
            case "1.33":
                Vector3 bed1Pos = new Vector3(-225, 0, 0);
                Vector3 shadow1Pos = new Vector3(-264, -97, 0);
                Vector3 bed2Pos = new Vector3(249, -2, 0);
                Vector3 shadow2Pos = new Vector3(243, -102, 0);
                Vector3 p1Pos = new Vector3(-413, 79, 0);
                Vector3 p3Pos = new Vector3(-409, 206, 0);
                Vector3 p4Pos = new Vector3(59, -4, 0);
                Vector3 p5Pos = new Vector3(238, 5, 0); 
                Vector3 p6Pos = new Vector3(-295f, 299.4f, 0); 
                Bed1.GetComponent<Transform>().localPosition = bed1Pos;
                Shadow1.GetComponent<Transform>().localPosition = shadow1Pos;
                Bed2.GetComponent<Transform>().localPosition = bed2Pos;
                Shadow2.GetComponent<Transform>().localPosition = shadow2Pos;
                p1.GetComponent<Transform>().localPosition = p1Pos;
                p3.GetComponent<Transform>().localPosition = p3Pos;
                p4.GetComponent<Transform>().localPosition = p4Pos;
                p5.GetComponent<Transform>().localPosition = p5Pos;
                p6.GetComponent<Transform>().localPosition = p6Pos;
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
        ButtonToUnlock.SetActive(true);
        // GetInt returns 0 for a key that was never written, so toys not yet unlocked keep their
        // image's original alpha.
        if(PlayerPrefs.GetInt("Boat") == 1)
        {
            Color color = Boat.GetComponent<Image>().color;
            color.a = 255;
            Boat.GetComponent<Image>().color = color;
        }
        if (PlayerPrefs.GetInt("Car") == 1)
        {
            Color color = Car.GetComponent<Image>().color;
            color.a = 255;
            Car.GetComponent<Image>().color = color;
        }
        if (PlayerPrefs.GetInt("Dart") == 1)
        {
            Color color = Dart.GetComponent<Image>().color;
            color.a = 255;
            Dart.GetComponent<Image>().color = color;
        }
        if (PlayerPrefs.GetInt("Doll") == 1)
        {
            Color color = Doll.GetComponent<Image>().color;
            color.a = 255;
            Doll.GetComponent<Image>().color = color;
        }
        if (PlayerPrefs.GetInt("Drum") == 1)
        {
            Color color = Drum.GetComponent<Image>().color;
            color.a = 255;
            Drum.GetComponent<Image>().color = color;
        }
        if (PlayerPrefs.GetInt("Robot") == 1)
        {
            Color color = Robot.GetComponent<Image>().color;
            color.a = 255;
            Robot.GetComponent<Image>().color = color;
        }
    }

    public void ExtraToyUnlock()
    {
        // HowManyUnlocked is only read in this class, never written; values 1 to 6 map to Boat,
        // Car, Dart, Doll, Drum and Robot, and 0 or any other value unlocks nothing.
        if (PlayerPrefs.GetInt("HowManyUnlocked") < 7)
        {
            switch (PlayerPrefs.GetInt("HowManyUnlocked"))
            {
                // Example: with HowManyUnlocked at 3, Dart is saved as 1 and revealed, Effect3
                // shows p3 after 0.1 s, and OffParticles hides it at 3 s.
                case 1:
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
                    PlayerPrefs.SetInt("Boat",1);
                    Color color = Boat.GetComponent<Image>().color;
                    color.a = 255;
                    Boat.GetComponent<Image>().color = color;
                    // The effect is delayed by 0.1 s, and every particle object is switched off at
                    // 3 s whichever effect ran.
                    Invoke("Effect1", 0.1f);
                    Invoke("OffParticles", 3f);
                    break;
                case 2:
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
                    PlayerPrefs.SetInt("Car", 1);
                    color = Car.GetComponent<Image>().color;
                    color.a = 255;
                    Car.GetComponent<Image>().color = color;
                    Invoke("Effect2", 0.1f);
                    Invoke("OffParticles", 3f);
                    break;
                case 3:
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
                    PlayerPrefs.SetInt("Dart", 1);
                    color = Dart.GetComponent<Image>().color;
                    color.a = 255;
                    Dart.GetComponent<Image>().color = color;
                    Invoke("Effect3", 0.1f);
                    Invoke("OffParticles", 3f);
                    break;
                case 4:
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
                    PlayerPrefs.SetInt("Doll", 1);
                    color = Doll.GetComponent<Image>().color;
                    color.a = 255;
                    Doll.GetComponent<Image>().color = color;
                    Invoke("Effect4", 0.1f);
                    Invoke("OffParticles", 3f);
                    break;
                case 5:
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
                    PlayerPrefs.SetInt("Drum", 1);
                    color = Drum.GetComponent<Image>().color;
                    color.a = 255;
                    Drum.GetComponent<Image>().color = color;
                    Invoke("Effect5", 0.1f);
                    Invoke("OffParticles", 3f);
                    break;
                case 6:
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
                    PlayerPrefs.SetInt("Robot", 1);
                    color = Robot.GetComponent<Image>().color;
                    color.a = 255;
                    Robot.GetComponent<Image>().color = color;
                    Invoke("Effect6", 0.1f);
                    Invoke("OffParticles", 3f);
                    break;
                default:
                    break;
            }

        }
        // Saves on every call, even when no case matched and nothing changed.
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Each EffectN shows particle object pN, hides the lower-numbered ones and then calls
    /// NextScene.
    /// </summary>
    public void Effect1()
    {
        p1.SetActive(true);
        NextScene();
    }
    public void Effect2()
    {
        p2.SetActive(true);
        p1.SetActive(false);
        NextScene();
    }
    public void Effect3()
    {
        p2.SetActive(false);
        p1.SetActive(false);
        p3.SetActive(true);
        NextScene();
    }
    public void Effect4()
    {
        p2.SetActive(false);
        p1.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(true);
        NextScene();
    }
    public void Effect5()
    {
        p2.SetActive(false);
        p1.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);
        p5.SetActive(true);
        NextScene();
    }
    public void Effect6()
    {
        p2.SetActive(false);
        p1.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);
        p5.SetActive(false);
        p6.SetActive(true);
        NextScene();
    }
    public void NextScene()
    {
        // A missing RateUs key reads as 0, so a first-time player gets the prompt 4 s after the
        // effect, about 4.1 s after the unlock, and the next-stage button waits for RateUsThingy.
        if (PlayerPrefs.GetInt("RateUs") == 0)
        {
            Invoke("RateUsMessageFunction", 4f);
        }
        else
        {
            // Already rated: the button appears right away and the prompt is kept hidden.
            NextStageButton.SetActive(true);
            RateUsMessage.SetActive(false);
        }

    }
    public void NextStage()
    {
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneElevenDialog);
    }
    //Use this to kill the particles ok?
    public void OffParticles()
    {
        p1.SetActive(false);
        p2.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);
        p5.SetActive(false);
        p6.SetActive(false);
    }
    /// <summary>
    /// Left empty, so the back button does nothing on this screen.
    /// </summary>
    public override void OnBackBtnPress()
    {
    }

    public void RateUsMessageFunction()
    {
        // Activates the two characters along with the prompt; Start only rewound their tweens.
        Boy.SetActive(true);
        Girl.SetActive(true);
        RateUsMessage.SetActive(true);
    }
    public void RateUsThingy()
    {
        // The rating page opens only the first time; the flag is saved at once, so later visits
        // skip both the page and the delayed prompt.
        if (PlayerPrefs.GetInt("RateUs") == 0)
        {
            Application.OpenURL(ConsoliAds.Instance.RateUsURL());
            Debug.Log("Rate Us URL is: " + ConsoliAds.Instance.RateUsURL());
            PlayerPrefs.SetInt("RateUs", 1);
            PlayerPrefs.Save();
        }
        // Whether or not the page opened, the prompt and the characters close and the next-stage
        // button appears.
        Boy.SetActive(false);
        Girl.SetActive(false);
        NextStageButton.SetActive(true);
        RateUsMessage.SetActive(false);
    }
}
