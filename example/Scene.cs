/*
 * Builds the scene the game's scripts expect: managers, a camera and, under an inactive Prefabs
 * parent, one menu template for each GameState, named so that MenuManager can find it by name.
 * Small helpers make plain nodes, draggable items, drop targets, buttons and tweens; one builder
 * per menu lays out its objects; Bind then fills the scripts' empty GameObject and Camera fields
 * by name. The static camera, prefabs and placed fields are shared by every builder, so Build sets
 * camera and prefabs before any menu is made and binds only after all exist. Tree and Search also
 * serve Host.Find.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The scene, as the engine's editor would hold it: the managers, the camera and one prefab per
/// menu state, with the objects the scripts look up and the buttons wired to the menus. Art and
/// sound are blank placeholders named after what they stand for.
/// </summary>
public static class Scene
{
    /// <summary>
    /// These six extra toys appear hidden in SceneOne's room, as faded placeholders in SceneNine
    /// and SceneEleven, and inside SceneTen's unlock dialog.
    /// </summary>
    static readonly string[] Collectibles = { "Boat", "Car", "Dart", "Doll", "Drum", "Robot" };
    /// <summary>
    /// White at 30% opacity, used for the outlines and slots that items are dropped on.
    /// </summary>
    static readonly Color Faded = new Color(1, 1, 1, 0.3f);
    static readonly Vector3 Zero = new Vector3(0, 0, 0), One = new Vector3(1, 1, 1);
    static GameObject prefabs;
    static Camera camera;
    /// <summary>
    /// Counts every Node made; Build does not reset it, so positions keep advancing.
    /// </summary>
    static int placed;

    public static MenuManager Build(float aspect)
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        sound.EffectsSource = sound.gameObject.AddComponent<AudioSource>();
        sound.MusicSource = sound.gameObject.AddComponent<AudioSource>();
        // Each public AudioClip field gets a blank clip named after it, for example Placingsound.
        // The array fields are of type AudioClip[], so they are filled on the next two lines
        // instead.
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType == typeof(AudioClip)) field.SetValue(sound, new AudioClip { name = field.Name });
        }
        sound.Buttons = new[] { new AudioClip { name = "Buttons[0]" }, new AudioClip { name = "Buttons[1]" } };
        // SoundManager.Start plays index 0 of these two tracks.
        sound.BackgroundMusic = new[] { new AudioClip { name = "BackgroundMusic[0]" }, new AudioClip { name = "BackgroundMusic[1]" } };
        ConsoliAds.Instance.appId = "com.example.laundry";
        camera = new GameObject("Main Camera").AddComponent<Camera>();
        camera.aspect = aspect;
        prefabs = new GameObject("Prefabs");
        // With this parent inactive every template stays inactive in the hierarchy; MenuManager
        // instantiates a copy and switches it on.
        prefabs.SetActive(false);
        MenuManager menus = new GameObject("MenuManager").AddComponent<MenuManager>();
        // The order follows GameState, but ShowMenu looks templates up by name. SelectionScene and
        // SceneTwoDialog are plain BaseMenus given explicit names; the others take their type's
        // name.
        menus.MenuPrefabs = new GameObject[]
        {
            StartGameScene(), Menu<BaseMenu>("SelectionScene").gameObject, Menu<LoadingScreen>().gameObject,
            Menu<LoadingScreenTwo>().gameObject, Menu<LoadingScreenThree>().gameObject, Menu<DummyScene>().gameObject, Dialog<SceneOneDialog>(true), SceneOne(),
            Menu<BaseMenu>("SceneTwoDialog").gameObject, SceneThree(), SceneFour(), Dialog<SceneFiveDialog>(), SceneFive(),
            Dialog<SceneSixDialog>(), SceneSix(), Dialog<SceneSevenDialog>(), SceneSeven(), SceneEight(),
            Dialog<SceneNineDialog>(), SceneNine(), Dialog<SceneTenDialog>(), SceneTen(), SceneEleven(),
            Dialog<SceneElevenDialog>(true)
        };
        // Binding waits until every menu is built, and each menu binds only to names found inside
        // itself.
        foreach (GameObject menu in menus.MenuPrefabs) Bind(menu);
        return menus;
    }

    /// <summary>All objects below t, each before its children.</summary>
    public static IEnumerable<Transform> Tree(Transform t)
    {
        // Depth first, each object before its children, root excluded: a root with children B
        // (holding C) and D yields B, C, D.
        for (int i = 0; i < t.childCount; i++)
        {
            yield return t.GetChild(i);
            foreach (Transform below in Tree(t.GetChild(i))) yield return below;
        }
    }

    public static Transform Search(Transform t, string name)
    {
        foreach (Transform found in Tree(t))
        {
            // The first match in tree order wins. In SceneFour, "Shirt" finds the laundry item,
            // because LaundryClothes is an earlier child than SilhouetteOfClothes;
            // "SilhouetteOfClothes/Shirt" reaches the target.
            if (found.name == name) return found;
        }
        return null;
    }

    /// <summary>Sets each empty reference of the game's scripts to the object of that name, as the scene does.</summary>
    static void Bind(GameObject menu)
    {
        // The collection initializer adds the menu root after its descendants, so the root's own
        // scripts are bound too.
        foreach (Transform t in new List<Transform>(Tree(menu.transform)) { menu.transform })
        {
            foreach (MonoBehaviour script in t.GetComponents<MonoBehaviour>())
            {
                // Only scripts from the assembly that defines BaseMenu are touched; engine
                // components such as Button or Image are skipped.
                if (script.GetType().Assembly != typeof(BaseMenu).Assembly) continue;
                foreach (FieldInfo field in script.GetType().GetFields())
                {
                    // Fields set by a builder, such as SceneFive's TableOneClothes, are kept. A
                    // Camera field gets the scene camera, and a GameObject field named exitDialog
                    // gets the node named exitDialog.
                    if (field.GetValue(script) != null) continue;
                    if (field.FieldType == typeof(Camera)) field.SetValue(script, camera);
                    if (field.FieldType != typeof(GameObject)) continue;
                    Transform named = Search(menu.transform, field.Name);
                    if (named != null) field.SetValue(script, named.gameObject);
                }
            }
        }
    }

    /// <summary>A new object, placed apart from the others so that a drag really moves an item.</summary>
    static GameObject Node(GameObject parent, string name, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        // Lays nodes on a 20 by 20 grid: the 1st at (1,0,0), the 20th at (0,1,0), the 21st at
        // (1,1,0); the 400th wraps back to (0,0,0).
        go.transform.localPosition = new Vector3(++placed % 20, placed / 20 % 20, 0);
        go.SetActive(active);
        return go;
    }

    static T Menu<T>(string name = null) where T : BaseMenu, new()
    {
        // This name is what MenuManager matches against the state's name.
        return Node(prefabs, name ?? typeof(T).Name).AddComponent<T>();
    }

    static GameObject Button(GameObject parent, string name, Object target, string method, object argument = null, bool active = true)
    {
        var go = Node(parent, name, active);
        // With no argument the call takes no parameter, otherwise the argument is passed along.
        go.AddComponent<Button>().onClick.calls.Add(argument == null ? new PersistentCall(target, method) : new PersistentCall(target, method, argument));
        return go;
    }

    static GameObject Button(BaseMenu menu, string name, string method, bool active = true)
    {
        return Button(menu.gameObject, name, menu, method, null, active);
    }

    /// <summary>An item the player can drag.</summary>
    static GameObject Item(GameObject parent, string name, bool active = true)
    {
        // The collider lets Host's trigger messages reach the item; ToolController returns it to
        // its start position on release.
        var go = Node(parent, name, active);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<UIDragObject>();
        go.AddComponent<ToolController>();
        return go;
    }

    /// <summary>A place that items are dragged onto.</summary>
    static T Target<T>(GameObject parent, string name, bool active = true) where T : Component, new()
    {
        var go = Node(parent, name, active);
        // Targets need a collider too, or Host.Trigger sends nothing.
        go.AddComponent<BoxCollider2D>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Tweens start enabled and run for half a second unless told otherwise.
    /// </summary>
    static T Tween<T>(GameObject go, Vector3 from, Vector3 to, bool enabled = true, float duration = 0.5f) where T : UITweener, new()
    {
        var tween = go.AddComponent<T>();
        tween.from = from;
        tween.to = to;
        tween.enabled = enabled;
        tween.duration = duration;
        return tween;
    }

    /// <summary>
    /// Makes inactive children of the menu root and returns the last, or null when no names are
    /// given: ("HelpingArrow1", "HelpingArrow2") returns HelpingArrow2.
    /// </summary>
    static GameObject Hidden(BaseMenu menu, params string[] names)
    {
        GameObject last = null;
        foreach (string name in names) last = Node(menu.gameObject, name, false);
        return last;
    }

    static GameObject StartGameScene()
    {
        var menu = Menu<Gameplay>("StartGameScene");
        Button(menu, "PlayButton", "Play");
        var title = Node(menu.gameObject, "Title");
        // When the title's slide from (0,5,0) ends, the menu's OnFinishedTest runs with a message,
        // the number 1 and the title.
        Tween<TweenPosition>(title, new Vector3(0, 5, 0), Zero).onFinished.Add(new PersistentCall(menu, "OnFinishedTest", "Intro finished", 1, title));
        return menu.gameObject;
    }

    /// <summary>Three pages, the girl (and the boy) sliding in.</summary>
    static GameObject Dialog<T>(bool boy = false) where T : BaseMenu, new()
    {
        var menu = Menu<T>();
        // Only the first page starts visible; the back and next buttons call the menu's comment
        // methods to change pages.
        Button(Node(menu.gameObject, "FirstDialog"), "FirstNextButton", menu, "SecondComment");
        var second = Node(menu.gameObject, "SecondDialog", false);
        Button(second, "SecondBackButton", menu, "FirstComment");
        Button(second, "SecondNextButton", menu, "ThirdComment");
        var third = Node(menu.gameObject, "ThirdDialog", false);
        Button(third, "ThirdBackButton", menu, "SecondComment");
        // SceneTenDialog's last page offers Yes and No for the memory game instead of a next
        // button.
        if (menu is SceneTenDialog)
        {
            Button(third, "YesButton", menu, "PlayMinigame");
            Button(third, "NoButton", menu, "DontPlayMinigame");
        }
        else
        {
            Button(third, "ThirdNextButton", menu, "NextStage");
        }
        // The girl slides in from x = -10 and the boy, when present, from x = 10.
        Tween<TweenPosition>(Node(menu.gameObject, "Girl"), new Vector3(-10, 0, 0), Zero);
        if (boy) Tween<TweenPosition>(Node(menu.gameObject, "Boy"), new Vector3(10, 0, 0), Zero);
        return menu.gameObject;
    }

    static GameObject SceneOne()
    {
        var menu = Menu<SceneOne>();
        var toys = Node(menu.gameObject, "ToysInRoom");
        // Eight visible toys and eight clothes make the 16 items GameManager counts for this
        // stage; the six collectibles start hidden.
        foreach (string toy in new[] { "Monkey", "Ball", "Teddy", "Blocks", "Train", "Kite", "Duck", "Yoyo" }) Item(toys, toy);
        foreach (string toy in Collectibles) Item(toys, toy, false);
        var clothes = Node(menu.gameObject, "ClothesInRoom");
        foreach (string cloth in new[] { "WhitePants", "PinkShirt", "BlueJeans", "RedDress", "Socks", "Hat", "Scarf", "Sweater" }) Item(clothes, cloth);
        foreach (GameObject group in new[] { toys, clothes })
        {
            var basket = Target<Droppable>(menu.gameObject, group == toys ? "PurpleBasketFront" : "YellowBasketFront");
            // Each basket points at itself, and its inside node gets an inactive twin for every
            // item of its group, hidden collectibles included, so the purple basket holds 14.
            basket.basket = basket.gameObject;
            var inside = Node(basket.gameObject, group == toys ? "PurpleBasketToys" : "YellowBasketClothes");
            foreach (Transform item in Tree(group.transform)) Node(inside, item.name, false);
        }
        Hidden(menu, "StarObjectiveMessage");
        Button(menu, "NextStageButton", "NextStage", false);
        var exit = Node(menu.gameObject, "exitDialog", false);
        Button(exit, "YesButton", menu, "OnYes");
        Button(exit, "NoButton", menu, "OnNo");
        return menu.gameObject;
    }

    static GameObject SceneThree()
    {
        var menu = Menu<SceneThree>();
        var root = menu.gameObject;
        // Closed door and tray start shown; their open versions start hidden and are buttons that
        // close them again.
        Button(menu, "DoorClosedSprite", "OpenTheDoor");
        Button(menu, "DoorOpenSprite", "CloseTheDoor", false);
        Target<SceneThreeDroppable>(root, "InnerSection", false);
        Tween<TweenRotation>(Node(root, "DoorWithClothes", false), Zero, new Vector3(0, 0, 360), false);
        Tween<TweenRotation>(Node(root, "WashingMachine"), Zero, new Vector3(0, 0, 360), false);
        var laundry = Node(root, "LaundryClothes");
        // Eleven cloths, the count GameManager starts SceneThree with.
        for (int i = 1; i <= 11; i++) Item(laundry, "Cloth" + i);
        Button(menu, "TrayClosedSprite", "OpenTheTray");
        var tray = Button(menu, "TrayOpenSprite", "CloseTheTray", false);
        // The open tray gets a collider so a dragged bottle can trigger SceneThreeBottleRotate on
        // it.
        tray.AddComponent<BoxCollider2D>();
        var rotate = tray.AddComponent<SceneThreeBottleRotate>();
        rotate.WashingPowder = Node(tray, "WashingPowder", false);
        var bottle = Item(root, "Bottle");
        bottle.tag = "Bottle";
        var tilted = new Vector3(0, 0, -120);
        // Four disabled tweens chain the pour: move to the tray, tilt to -120 degrees, tilt back,
        // return. Each one's end calls the next method of SceneThreeBottleRotate. The bottle and
        // tray share a parent, so their local positions are comparable.
        var steps = new UITweener[]
        {
            Tween<TweenPosition>(bottle, Zero, tray.transform.localPosition, false),
            Tween<TweenRotation>(bottle, Zero, tilted, false),
            Tween<TweenRotation>(bottle, tilted, Zero, false),
            Tween<TweenPosition>(bottle, tray.transform.localPosition, bottle.transform.localPosition, false)
        };
        string[] next = { "RotateFoward", "RotateBack", "GoBackToInitialPosition", "GetControllsBack" };
        for (int i = 0; i < steps.Length; i++) steps[i].onFinished.Add(new PersistentCall(rotate, next[i]));
        Button(menu, "WaterLever", "TurnOnAnimationOnce").AddComponent<Animator>().enabled = false;
        Button(menu, "RedButtonSprite", "TurnOffWashingMachine");
        Button(menu, "GreenButtonSprite", "TurnOnWashingMachine", false);
        // Arrow2 receives HelpingArrow2, the last node Hidden makes.
        rotate.Arrow2 = Hidden(menu, "HelpingArrow1", "HelpingArrow2");
        // HelpingArrow3 bobs at x = -450 between heights 90 and 50.
        Tween<TweenPosition>(Hidden(menu, "HelpingArrow3"), new Vector3(-450, 90, 0), new Vector3(-450, 50, 0));
        rotate.Arrow5 = Hidden(menu, "HelpingArrow4", "HelpingArrow5");
        Hidden(menu, "Clock", "WaterEffects", "BottomBubbles", "FloatingBubbles", "StartObjectiveMessage");
        return root;
    }

    static GameObject SceneFour()
    {
        var menu = Menu<SceneFour>();
        var root = menu.gameObject;
        // Each wet cloth is both a draggable item and a faded outline target of the same name;
        // seven match GameManager's count.
        string[] wet = { "Shirt", "Pants", "Dress", "Socks", "Towel", "Skirt", "Sweater" };
        var laundry = Node(root, "LaundryClothes");
        var silhouettes = Node(root, "SilhouetteOfClothes");
        foreach (string cloth in wet)
        {
            Item(laundry, cloth);
            Target<SceneFourDroppable>(silhouettes, cloth).gameObject.AddComponent<SpriteRenderer>().color = Faded;
        }
        Node(root, "HungClothes");
        var dried = Node(root, "AfterDryingClothes", false);
        var put = Node(root, "DriedClothesInLaundry", false);
        // The dried set is the seven wet clothes plus four more, eleven in all, each still with
        // dragging, its tool and its collider switched off, and each with a hidden twin for the
        // laundry basket.
        foreach (string cloth in new List<string>(wet) { "Cap", "Scarf", "Gloves", "Vest" })
        {
            var item = Item(dried, cloth);
            item.GetComponent<UIDragObject>().enabled = item.GetComponent<ToolController>().enabled = item.GetComponent<BoxCollider2D>().enabled = false;
            Node(put, cloth, false);
        }
        Target<SceneFourDroppable>(root, "LaundryBasket");
        // Hidden returns WaterDrops, whose six drops each fall 100 units.
        var drops = Hidden(menu, "AirParticleSystem", "WaterDrops");
        for (int i = 1; i <= 6; i++) Tween<TweenPosition>(Node(drops, "Drop" + i), Zero, new Vector3(0, -100, 0));
        var puddles = Hidden(menu, "WaterPuddles");
        for (int i = 1; i <= 3; i++) Tween<TweenScale>(Node(puddles, "Puddle" + i), Zero, One);
        Hidden(menu, "StartObjectiveMessage", "StartObjectiveMessage1");
        Button(menu, "NextStageArrow", "NextStage", false);
        return root;
    }

    static GameObject SceneFive()
    {
        var menu = Menu<SceneFive>();
        var root = menu.gameObject;
        // The same eight clothes are split one way across the tables and another across the bars,
        // so a cloth from table one may belong on either bar. Only the first table and bar start
        // shown.
        string[][] tables = { new[] { "Shirt", "Pants", "Dress", "Socks" }, new[] { "Skirt", "Jacket", "Cap", "Scarf" } };
        string[][] bars = { new[] { "Shirt", "Skirt", "Dress", "Cap" }, new[] { "Pants", "Jacket", "Socks", "Scarf" } };
        for (int i = 0; i < 2; i++)
        {
            var table = Node(root, "ClothesOnTable" + (i + 1), i == 0);
            foreach (string cloth in tables[i])
            {
                Item(table, cloth);
                // Every cloth and bar slot has an inactive twin with "a" appended.
                Node(table, cloth + "a", false);
            }
            // Set here, so Bind leaves these fields alone.
            if (i == 0) menu.TableOneClothes = table;
            else menu.TableTwoClothes = table;
        }
        for (int i = 0; i < 2; i++)
        {
            var bar = Node(root, "BarClothes" + (i + 1), i == 0);
            foreach (string cloth in bars[i])
            {
                Target<SceneFiveDroppable>(bar, cloth);
                Node(bar, cloth + "a", false);
            }
            var arrow = Node(root, i == 0 ? "UpArrow" : "DownArrow").AddComponent<SpriteButton>();
            arrow.onClick.calls.Add(new PersistentCall(menu, "TurnOnBarClothes" + (i + 1)));
            // UpArrow turns on bar one and DownArrow bar two; only DownArrow's SpriteButton starts
            // enabled.
            arrow.enabled = i == 1;
        }
        Button(menu, "TableArrowNext", "TurnToTable2");
        Button(menu, "TableArrowPrevious", "TurnToTable1", false);
        Button(menu, "NextStageButton", "NextStage", false);
        return root;
    }

    static GameObject SceneSix()
    {
        var menu = Menu<SceneSix>();
        var root = menu.gameObject;
        string[] clothes = { "Shirt", "Pants", "Dress", "Skirt", "Blouse", "Jeans", "Apron", "Napkin" };
        var basket = Node(root, "UnpressedClothes");
        foreach (string cloth in clothes) Item(basket, cloth);
        // The basket of eight unpressed clothes, matching GameManager's count, is shared with the
        // menu, the board and every IronTrigger.
        menu.BasketClothes = basket;
        var board = Target<SceneSixDroppable>(root, "IroningBoard");
        board.BasketClothes = basket;
        foreach (string cloth in clothes)
        {
            // Each cloth has a hidden IronTrigger on the board holding the cloth's picture and a
            // hidden Burn; "IroningBoard/Shirt" finds the trigger, while a plain "Shirt" finds the
            // basket item created earlier.
            var ironed = Target<IronTrigger>(board.gameObject, cloth, false);
            ironed.BasketClothes = basket;
            Node(ironed.gameObject, cloth);
            Node(ironed.gameObject, "Burn", false);
        }
        var iron = Item(root, "Iron");
        Tween<TweenRotation>(iron, Zero, new Vector3(0, 0, 15), false);
        Node(iron, "Steam", false);
        Tween<TweenRotation>(Item(root, "SprayBottle"), Zero, new Vector3(0, 0, -30), false);
        Hidden(menu, "SprayAnimation");
        var cursor = Node(root, "BarCursor");
        // The cursor's three-second sweep of 100 units starts disabled and reset to its start.
        Tween<TweenPosition>(cursor, Zero, new Vector3(100, 0, 0), false, 3).ResetToBeginning();
        Tween<TweenScale>(Hidden(menu, "BurntReport"), Zero, One);
        Tween<TweenScale>(Hidden(menu, "VictoryReport"), Zero, One);
        Button(menu, "NextStageButton", "NextStage", false);
        return root;
    }

    /// <summary>Each folding state is a button that shows the next; the last ends the stage.</summary>
    static GameObject SceneSeven()
    {
        var menu = Menu<SceneSeven>();
        var all = Node(menu.gameObject, "AllFoldableClothes");
        all.AddComponent<AllFoldableClothesInteractable>();
        string[] states = { "Shirt1", "Shirt2", "Shirt3", "Pants1", "Pants2", "Pants3" };
        var folds = new List<GameObject>();
        foreach (string state in states)
        {
            // Only Shirt1 starts shown.
            var fold = Node(all, state, folds.Count == 0);
            fold.AddComponent<SceneSevenDroppable>();
            folds.Add(fold);
        }
        for (int i = 0; i < folds.Count; i++)
        {
            // Tapping a fold calls NextClothe with the following state, so Shirt3 hands on to
            // Pants1; the last fold calls NextStage instead.
            var call = i + 1 < folds.Count
                ? new PersistentCall(folds[i].GetComponent<SceneSevenDroppable>(), "NextClothe", folds[i + 1])
                : new PersistentCall(folds[i].GetComponent<SceneSevenDroppable>(), "NextStage");
            folds[i].AddComponent<Button>().onClick.calls.Add(call);
        }
        return menu.gameObject;
    }

    static GameObject SceneEight()
    {
        var menu = Menu<SceneEight>();
        var table = Node(menu.gameObject, "ObjectsOnTable");
        var basket = Node(menu.gameObject, "BasketClothes");
        // Six items on the table and a faded slot of the same name in the basket for each,
        // matching GameManager's count of 6.
        foreach (string item in new[] { "Shirt", "Pants", "Dress", "Socks", "Cap", "Scarf" })
        {
            Item(table, item);
            Target<SceneEightDroppable>(basket, item).gameObject.AddComponent<Image>().color = Faded;
        }
        Hidden(menu, "StartObjectiveMessage");
        Button(menu, "NextStageButton", "NextStage", false);
        return menu.gameObject;
    }

    static GameObject SceneNine()
    {
        var menu = Menu<SceneNine>();
        var basket = Node(menu.gameObject, "BasketToys");
        var slots = Node(menu.gameObject, "ToySlots");
        // Five toys, matching GameManager's count, each with a faded slot.
        foreach (string toy in new[] { "Teddy", "Ball", "Duck", "Train", "Kite" })
        {
            Item(basket, toy);
            Target<SceneNineDroppable>(slots, toy).gameObject.AddComponent<Image>().color = Faded;
        }
        Beds(menu);
        // Hidden makes one node per call here, so each collectible gets its own faded Image.
        foreach (string toy in Collectibles) Hidden(menu, toy).AddComponent<Image>().color = Faded;
        // This stage's last button shows the extra toys rather than going to the next stage.
        Button(menu, "NextStageButton", "ShowExtraToys", false);
        return menu.gameObject;
    }

    static void Beds(BaseMenu menu)
    {
        // Shared by SceneNine and SceneEleven.
        foreach (string name in new[] { "Bed1", "Bed2", "Shadow1", "Shadow2" }) Node(menu.gameObject, name);
    }

    /// <summary>Thirty tiles, two of each picture; tile n and tile n + 15 match.</summary>
    static GameObject SceneTen()
    {
        var menu = Menu<SceneTen>();
        var tiles = Node(menu.gameObject, "Tiles");
        var backs = Node(menu.gameObject, "TileBacks");
        var pictures = new Sprite[15];
        for (int i = 0; i < 15; i++) pictures[i] = new Sprite { name = "Picture" + (i + 1) };
        for (int i = 1; i <= 30; i++)
        {
            var tile = Node(tiles, "Tile" + i);
            // Tiles 3 and 18 both show Picture3, making the 15 pairs GameManager counts for this
            // stage.
            tile.AddComponent<Image>().sprite = pictures[(i - 1) % 15];
            var memory = tile.AddComponent<SceneTenDroppable>();
            memory.TileBacks = backs;
            // Each tile's button calls TilePressed on its own SceneTenDroppable; plain "Tile3"
            // finds the face under Tiles, because Tiles is created before TileBacks.
            tile.AddComponent<Button>().onClick.calls.Add(new PersistentCall(memory, "TilePressed"));
            Node(backs, "Tile" + i);
        }
        // The unlock dialog starts hidden, holding the six collectibles hidden and the button that
        // moves on.
        var unlocked = Hidden(menu, "unlockedDialog");
        foreach (string toy in Collectibles) Node(unlocked, toy, false);
        Button(unlocked, "NextStageButton", menu, "NextStage");
        Hidden(menu, "Blacklayer");
        return menu.gameObject;
    }

    static GameObject SceneEleven()
    {
        var menu = Menu<SceneEleven>();
        Button(menu, "ButtonToUnlock", "ExtraToyUnlock", false);
        Beds(menu);
        // Here the collectibles start shown but faded.
        foreach (string toy in Collectibles) Node(menu.gameObject, toy).AddComponent<Image>().color = Faded;
        Hidden(menu, "p1", "p2", "p3", "p4", "p5", "p6");
        Button(Hidden(menu, "RateUsMessage"), "RateButton", menu, "RateUsThingy");
        // Unlike in Dialog, the girl and boy start hidden here.
        Tween<TweenPosition>(Hidden(menu, "Girl"), new Vector3(-10, 0, 0), Zero);
        Tween<TweenPosition>(Hidden(menu, "Boy"), new Vector3(10, 0, 0), Zero);
        Button(menu, "NextStageButton", "NextStage", false);
        return menu.gameObject;
    }
}
