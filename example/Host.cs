/*
 * Runs the game without a display by driving its engine step by step. The constructor resets the
 * engine, builds the scene through Scene.Build and runs one frame, then may push a start state by
 * name. Do splits a command, resolves every path argument inside the current menu with Find, sends
 * the matching engine messages and then advances one more frame. Drag and drop share held and
 * heldTarget across calls, so a drop acts only after a drag. Frame reports a menu change before
 * and after each engine step.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene, runs frames of 1/30 s and turns typed commands into
/// taps, drags, drops and the back key. Each command is followed by one frame.
/// </summary>
public class Host
{
    public const float FrameTime = 1f / 30f;
    public MenuManager Menus;
    /// <summary>
    /// shownMenu is the menu last reported; held and heldTarget are set by drag and cleared by
    /// drop, and while held is set every frame sends OnTriggerStay2D.
    /// </summary>
    GameObject shownMenu, held, heldTarget;

    public Host(string state = null, float aspect = 16f / 9f)
    {
        Engine.Reset();
        Menus = Scene.Build(aspect);
        Frame();
        if (state != null)
        {
            // Enum.Parse throws unless the text names a GameState member; the state is pushed over
            // whatever the first frame left on the stack.
            Menus.PushMenu((GameManager.GameState)Enum.Parse(typeof(GameManager.GameState), state));
            Frame();
        }
    }

    /// <summary>An object of the shown menu, by its name or by a "Parent/Child" path.</summary>
    public GameObject Find(string path)
    {
        // The count of 2 keeps any later slashes: "LaundryClothes/Cloth1" searches the whole menu
        // for LaundryClothes, then hands "Cloth1" to Transform.Find under it.
        string[] parts = path.Split('/', 2);
        Transform found = Scene.Search(Menus.CurrentMenu.transform, parts[0]);
        if (found != null && parts.Length > 1) found = found.Find(parts[1]);
        return found == null ? null : found.gameObject;
    }

    /// <summary>Plays one command; false once the game stops.</summary>
    public bool Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        GameObject[] objects = new GameObject[words.Length];
        for (int i = 1; i < words.Length; i++)
        {
            // Every word after the command must name an object, except for wait; one missing name
            // prints a message and returns before any frame runs. objects[0] stays null.
            if (words[0] != "wait" && (objects[i] = Find(words[i])) == null)
            {
                Console.WriteLine("no such object: " + words[i]);
                return true;
            }
        }
        switch (words[0])
        {
            case "tap":
                objects[1].SendMessage("OnClick");
                break;
            case "drag":
                held = objects[1];
                heldTarget = objects[2];
                held.SendMessage("OnPress", true);
                // World positions give the distance to move: item at (3,0,0) and target at (5,1,0)
                // give a drag of (2,1).
                Vector3 delta = World(heldTarget) - World(held);
                held.SendMessage("OnDrag", new Vector2(delta.x, delta.y));
                Trigger("OnTriggerEnter2D");
                break;
            case "drop":
                if (held == null) break;
                // The target hears OnDrop first; OnPress(false) then lets ToolController send
                // OnDragEnd and put the item back where it was picked up.
                heldTarget.SendMessage("OnDrop", held);
                held.SendMessage("OnPress", false);
                Trigger("OnTriggerExit2D");
                held = heldTarget = null;
                break;
            case "wait":
                // Frames run while more than half a frame is left, so the time rounds to whole
                // frames: "wait 0.1" runs 3 here, plus the one after the switch. The invariant
                // culture keeps "0.5" valid in any locale.
                for (float t = float.Parse(words[1], CultureInfo.InvariantCulture); t > FrameTime / 2 && !Application.quitting; t -= FrameTime) Frame();
                break;
            case "back":
                // Escape is down for exactly one frame, and this case returns without the extra
                // frame the other commands get.
                Input.keyDown = KeyCode.Escape;
                Frame();
                Input.keyDown = KeyCode.None;
                return !Application.quitting;
            case "look":
                Look(Menus.CurrentMenu.transform, "");
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("commands: tap PATH, drag PATH TARGET, drop, wait SECONDS, back, look, quit");
                return true;
        }
        Frame();
        return !Application.quitting;
    }

    void Frame()
    {
        if (held != null) Trigger("OnTriggerStay2D");
        // Checking before the step catches menu changes made directly by a command's SendMessage;
        // checking after catches those made during the step.
        ShowMenuChange();
        Engine.Frame(FrameTime);
        ShowMenuChange();
    }

    void ShowMenuChange()
    {
        if (Menus.CurrentMenu != shownMenu)
        {
            shownMenu = Menus.CurrentMenu;
            Console.WriteLine("menu: " + Menus.MenuStack.Peek());
        }
    }

    /// <summary>The held item and its target each hear of the other, while both colliders are on.</summary>
    void Trigger(string message)
    {
        Collider2D item = held.GetComponent<Collider2D>(), target = heldTarget.GetComponent<Collider2D>();
        // One missing or disabled collider, or one inactive object, silences both messages.
        if (item == null || target == null || !item.enabled || !target.enabled || !held.activeInHierarchy || !heldTarget.activeInHierarchy) return;
        heldTarget.SendMessage(message, item);
        held.SendMessage(message, target);
    }

    static Vector3 World(GameObject go)
    {
        Vector3 position = new Vector3(0, 0, 0);
        // Sums local positions up the parent chain, ignoring rotation and scale.
        for (Transform t = go.transform; t != null; t = t.parent) position = position + t.localPosition;
        return position;
    }

    static void Look(Transform t, string indent)
    {
        Console.WriteLine(indent + t.name);
        for (int i = 0; i < t.childCount; i++)
        {
            // activeSelf skips inactive children together with everything below them.
            if (t.GetChild(i).gameObject.activeSelf) Look(t.GetChild(i), indent + "  ");
        }
    }
}
