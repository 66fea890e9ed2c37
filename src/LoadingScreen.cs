/*
 * Waits three seconds after its first Update, then pushes SceneOneDialog; InvokeCheck keeps the
 * timer from being scheduled more than once.
 */
using UnityEngine;

public class LoadingScreen : BaseMenu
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
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneOneDialog);
    }
}
