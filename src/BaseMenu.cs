using UnityEngine;

/// <summary>
/// A menu shown by the MenuManager. Back goes to the menu before it unless a menu overrides it.
/// </summary>
public class BaseMenu : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void OnBackBtnPress()
    {
        Singleton<MenuManager>.Instance.PopMenu();
    }
}
