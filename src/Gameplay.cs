/*
 * Menu screen whose Play pushes SelectionScene; OnFinishedTest only logs its arguments and the
 * object's name.
 */
using UnityEngine;

public class Gameplay : BaseMenu
{
    public void Play()
    {
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SelectionScene);
    }

	public void OnFinishedTest(string abc, int a, GameObject hello) {
		Debug.Log (abc + " and " + a);
		Debug.Log (hello.name);
	}
}
