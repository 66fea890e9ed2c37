using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one menu at a time from a stack of states. Every push or pop makes a fresh copy of the
/// state's prefab, so the menu's Start runs again on each visit.
/// </summary>
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// One prefab per state, named after the state.
    /// </summary>
    public GameObject[] MenuPrefabs;
    public GameObject CurrentMenu;
    public Stack<GameManager.GameState> MenuStack = new Stack<GameManager.GameState>();

    void Start()
    {
        PushMenu(GameManager.GameState.StartGameScene);
    }

    void Update()
    {
        // Most menus hide BaseMenu.Update, so the back key is handed to the shown menu from here.
        if (Input.GetKeyDown(KeyCode.Escape) && CurrentMenu != null)
        {
            CurrentMenu.GetComponent<BaseMenu>().OnBackBtnPress();
        }
    }

    public void PushMenu(GameManager.GameState state)
    {
        MenuStack.Push(state);
        ShowMenu(state);
    }

    public void PopMenu()
    {
        if (MenuStack.Count > 1)
        {
            MenuStack.Pop();
            ShowMenu(MenuStack.Peek());
        }
    }

    private void ShowMenu(GameManager.GameState state)
    {
        if (CurrentMenu != null)
        {
            Destroy(CurrentMenu);
        }
        GameObject prefab = System.Array.Find(MenuPrefabs, menu => menu.name == state.ToString());
        CurrentMenu = Instantiate(prefab);
        CurrentMenu.SetActive(true);
    }
}
