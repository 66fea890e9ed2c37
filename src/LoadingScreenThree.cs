/*
 * Waits three seconds after its first Update, then pushes SceneSixDialog; InvokeCheck keeps the
 * timer from being scheduled more than once.
 */
using UnityEngine;

public class LoadingScreenThree : BaseMenu
{
    public bool InvokeCheck;
    // Update is called once per frame
    void Update()
    {
        if (!InvokeCheck)
        {
            InvokeCheck = true;
            Invoke("NextStage", 3);
        }
    }
    public void NextStage()
    {
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneSixDialog);
    }
}
