/*
 * Runs the first stage and its exit prompt, tracked by the shared
 * GameManager.TotalObjectsInSceneOne counter. Start adapts the camera and three objects for 4:3
 * screens, activates each toy whose PlayerPrefs flag is 1, and shows the objective message. Update
 * shows the next-stage button once the count is zero or below, and NextStage resets it to 16
 * before pushing SceneTwoDialog. The drag callbacks lift a dragged sprite above the others and
 * restore it afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SceneOne : BaseMenu
{
	private int oldStartingOrder = 0;
	private string AspectRatio;
	public GameObject exitDialog;
	public GameObject StarObjectiveMessage;
	public GameObject NextStageButton;	
	public Camera cam;
	public GameObject Monkey;
	public GameObject WhitePants;
	public GameObject PinkShirt;
	public GameObject Boat;
	public GameObject Car;
	public GameObject Dart;
	public GameObject Doll;
	public GameObject Drum;
	public GameObject Robot;
	
	void Start()
	{
		float ratio = cam.aspect;
		string formatted = ratio.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
		// Formatted like the other stages; for example 1920x1080 gives 1.7778, formatted "1.78",
		// the 16:9 case.
		AspectRatio = formatted.Substring(0, 4);
		switch (AspectRatio)
		{
		case "1.33":
			cam.orthographicSize = 5.6f;
			Vector3 pinkShirtPos = new Vector3(3.242f, 3.66f, 0f);
			Vector3 whitePantsPos = new Vector3(-5.077f, 3.18f, 0f);
			Vector3 monkeyPos = new Vector3(-3.646f, 4.36f, 0f);

			Monkey.GetComponent<Transform>().localPosition = monkeyPos;
			WhitePants.GetComponent<Transform>().localPosition = whitePantsPos;
			PinkShirt.GetComponent<Transform>().localPosition = pinkShirtPos;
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
		if (PlayerPrefs.GetInt("Boat") == 1)
		{
			Boat.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Car") == 1)
		{
			Car.SetActive(true);
			}

		if (PlayerPrefs.GetInt("Dart") == 1)
		{
			Dart.SetActive(true);
			}
		
		if (PlayerPrefs.GetInt("Doll") == 1)
		{
			Doll.SetActive(true);
			}
		
		if (PlayerPrefs.GetInt("Drum") == 1)
		{
			Drum.SetActive(true);
			}
		
		if (PlayerPrefs.GetInt("Robot") == 1)
		{
			Robot.SetActive(true);
		}

		StarObjectiveMessage.SetActive(true);
	}

	void Update()
	{
		if (Singleton<GameManager>.Instance.TotalObjectsInSceneOne <= 0)
		{
			NextStageButton.SetActive(true);
		}
	}		

	public void OnDragEnter(GameObject dragObject)
	{
		// Only one previous order is stored, so each OnDragEnter needs its OnDragEnd before the
		// next drag starts, or the saved value is overwritten.
		oldStartingOrder = dragObject.GetComponent<SpriteRenderer>().sortingOrder;
		dragObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
	}
	
	public void OnDragEnd(GameObject dragObject)
	{
		dragObject.GetComponent<SpriteRenderer>().sortingOrder = oldStartingOrder;
	}
	
	public void NextStage()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[0]);
		Singleton<GameManager>.Instance.TotalObjectsInSceneOne = 16;
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneTwoDialog);
	}

	public override void OnBackBtnPress()
	{
		// Back opens the exit dialog instead of leaving; OnYes quits the application and OnNo only
		// closes the dialog.
		ExitDialog();
	}
	
	public void ExitDialog()
	{
		exitDialog.SetActive(true);
	}
	
	public void OnYes()
	{
		exitDialog.SetActive(false);
		Application.Quit();
	}
	
	public void OnNo()
	{
		exitDialog.SetActive(false);
	}
}
