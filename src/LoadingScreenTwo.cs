using UnityEngine;

/// <summary>
/// Moves on to scene three 3 s after the first frame.
/// </summary>
public class LoadingScreenTwo : BaseMenu
{
    public bool InvokeCheck;
    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        // The flag must start false. It keeps the call from being scheduled again on every later
        // frame.
        if (!InvokeCheck)
        {
            InvokeCheck = true;
            Invoke("NextStage", 3);
        }
    }
    public void NextStage()
    {
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneThree);
    }
}
