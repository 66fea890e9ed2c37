/*
 * Sets up the table-sorting stage. Start moves the clothes basket for some aspect ratios and shows
 * the objective, Update reveals the next-stage button once the scene-eight count reaches zero, and
 * NextStage sets that count back to 6 before moving on.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class SceneEight : BaseMenu
{
    public GameObject NextStageButton, StartObjectiveMessage;
    public Camera cam;
    public GameObject BasketClothes;
    // Start is called before the first frame update
    void Start()
    {
        //1.33 == 4:3
        //1.50 == 3:2
        //0.67 == 2:3
        //0.56 == 9:16
        //1.78 == 16:9
        float ratio = cam.aspect;
        // The aspect is rounded to two decimals with the invariant culture so the decimal point is
        // always a dot; for example 1.7778 becomes "1.78" and takes the 16:9 branch.
        string formatted = ratio.ToString("F2", CultureInfo.InvariantCulture);
        switch (formatted.Substring(0, 4))
        {
            case "1.33":
                Vector3 basketPos = new Vector3(-6.26f, -1.98f, 0);
                BasketClothes.GetComponent<Transform>().localPosition = basketPos;
                Debug.Log("Aspect ratio is 4:3");
                break;
            case "1.50":
                Vector3 basketPos1 = new Vector3(-6.94f, -1.98f, 0);
                BasketClothes.GetComponent<Transform>().localPosition = basketPos1;
                Debug.Log("Aspect ratio is 3:2");
                break;
            // The two portrait ratios and any ratio not listed, such as 2.17, leave the basket
            // where the scene placed it.
            case "0.67":
                Debug.Log("Aspect ratio is 2:3");
                break;
            case "0.56":
                Debug.Log("Aspect ratio is 9:16");
                break;
            case "1.78":
                Vector3 basketPos2 = new Vector3(-7.35f, -1.98f, 0);
                BasketClothes.GetComponent<Transform>().localPosition = basketPos2;
                Debug.Log("Aspect ratio is 16:9");
                break;
            default:
                break;
        }
        StartObjectiveMessage.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the button stays shown once the count drops to zero or below.
        if(Singleton<GameManager>.Instance.TotalObjectsInSceneEight <= 0)
        {
            NextStageButton.gameObject.SetActive(true);
        }
    }

    public void NextStage()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        Singleton<GameManager>.Instance.TotalObjectsInSceneEight = 6;
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneNineDialog);
    }
}
