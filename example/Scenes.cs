// The scene files' part, which Unity keeps in each scene: the objects, names, tags, field values and
// wired events that the game's scripts use, and no more. Positions are world units, or pixels from the
// screen's centre for UI objects.
using System;
using System.Reflection;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene's objects in code. Host.Start gives Layout to Runtime as its scene loader, so
/// each scene load runs one of the builders below. Every builder calls Manager first, so the main
/// camera and the SceneManager exist before anything that reads Camera.main or passes a click to
/// the scene.
/// </summary>
public static class Scenes
{
    public static void Layout(string scene)
    {
        // Names are matched exactly, case included, so "WakeUP" and "DressUP" keep their capitals.
        switch (scene)
        {
            case "Home": Home(); break;
            case "WakeUP": WakeUP(); break;
            case "CleanBed": CleanBed(); break;
            case "Eating": Eating(); break;
            case "BathRoom": BathRoom(); break;
            case "MakeUp": MakeUp(); break;
            case "DressUP": DressUP(); break;
            case "Finish": Finish(); break;
            case "DalamIstana": DalamIstana(); break;
            // An unknown name only logs; no builder runs, so nothing is created for it.
            default: Debug.Log("no scene named " + scene); break;
        }
    }

    static void Home()
    {
        var home = Manager<BaseHome>();
        // The popup is built with its CloseCredit child and then switched off, so the child is
        // hidden along with it. Set is used because the popUpCredit field need not be public.
        var popup = Ui("popUpCredit", 0, 0);
        Button("CloseCredit", "CloseCredit", 300, 200, popup.transform);
        Set(home, "popUpCredit", Off(popup));
        // Host.Find falls back to button ids, so "click Play" finds this button although its
        // object is named startBtn. The click then reaches the scene as HandleClick("Play", "").
        home.startBtn = Button("startBtn", "Play", 0, -200);
        // Scale does not move the click point: Host's ScreenPoint uses only the position, so the
        // button is still pressed 200 px below the screen's centre.
        home.startBtn.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        Button("Credit", "Credit", -560, 300);
        Button("Moregame", "Moregame", 560, 300);
        Button("ShortCut", "ShortCut", 560, -300);
    }

    static void WakeUP()
    {
        var wake = Manager<BaseWakeUP>();
        // The light starts off and sits at the same point as the lamp button made last, (-4.8,
        // 1.9).
        wake.cahayaLampu = Off(Sprite("cahayaLampu", -4.8f, 1.9f));
        Sprite("Gelap", 0, 0);
        // This GameButton is a world sprite with no collider, so its click point goes through the
        // camera rather than being read as pixels.
        wake.selimutTetangga = Button(Sprite("Selimut", 0, -1), "Selimut");
        wake.ControlJari = Ui("ControlJari", -40, -254);
        wake.btn_next = Off(Button("btn_next", "Finish", 560, -300));
        wake.animChara = Animated("princess", 0, 1);
        Button(Sprite("lamp", -4.8f, 1.9f), "lamp");
    }

    static void CleanBed()
    {
        var bed = Manager<BaseCleanBed>();
        // Parents are made before their children so the pieces can be placed under them. Both
        // parents sit at the origin, so the children's local positions equal their world
        // positions.
        bed.parentgarbage = Obj("garbage", 0, 0);
        // A garbage piece carries no tag. The code given to Draggable, here "Garbage", is what its
        // Drag handler receives.
        Draggable("sampah1", -7, -4, "Garbage", bed.parentgarbage.transform);
        Draggable("sampah2", -5, -4, "Garbage", bed.parentgarbage.transform);
        bed.parenttarget = Obj("targets", 0, 0);
        // Drop targets are identified by tag. For example, "bantalkiri" is both this target's tag
        // and the code of the bantalKri piece below.
        Solid("bantalkanan", 2, 2, "bantalkanan", bed.parenttarget.transform);
        Solid("bantalkiri", -2, 2, "bantalkiri", bed.parenttarget.transform);
        Solid("selimut", 0, -0.5f, "selimut", bed.parenttarget.transform);
        Draggable("bantalKnn", 5, 3.5f, "bantalKnn");
        Draggable("bantalKri", -5, 3.5f, "bantalkiri");
        Draggable("Selimut", 0, -3.5f, "Selimut");
        bed.bin = Solid("bin", 7, -4, "Bin");
        // The room starts lit: cahayaLampu is active, while dark and both tutorial arrows start
        // off.
        bed.cahayaLampu = Sprite("cahayaLampu", 0, 0);
        bed.dark = Off(Sprite("dark", 0, 0));
        bed.arrowTutorLamp = Off(Sprite("arrowTutorLamp", -6, 3));
        bed.arrowTutorSelimut = Off(Sprite("arrowTutorSelimut", 0, -2));
        bed.btn_next = Off(Button("btn_next", "Finish", 560, -300));
        Button(Sprite("lamp", -7, 2), "lamp");
    }

    static void Eating()
    {
        var eating = Manager<BaseEating>();
        var princess = Animated("princess", -1.4f, 1);
        // Food sits on the plain object "meja". Its food, parentDrink and drinks fields are filled
        // through Set, since they need not be public.
        var food = Obj("meja", 0, 0).AddComponent<Food>();
        eating.foods = food;
        Solid("Mulut", -1.4f, 0.5f, "Mulut");
        // Fetches the DragAbleObject that Draggable added, so that its character and glows can be
        // wired.
        var makanan = Draggable("makanan", -1.4f, -2.7f, "makanan").GetComponent<DragAbleObject>();
        makanan.animChara = princess;
        makanan.glowTutor = Off(Sprite("glowMulut", -1.4f, 0.5f));
        makanan.glowBtn = Off(Sprite("glowBtnMakan", 7, -4));
        // The food object is switched off only after its wiring is done, so it starts hidden. Off
        // returns the same object, which is then handed to Set.
        Set(food, "food", Off(makanan.gameObject));
        // Unlike a Draggable piece, the glass gets a Drink rather than a DragAbleObject. Selecting
        // it calls drink.Drag("minum").
        var gelas = Solid("gelas", 2.5f, -2.7f, "Untagged");
        var drink = gelas.AddComponent<Drink>();
        Selectable(gelas, () => drink.Drag("minum"), drink.Unclicked);
        // The drink's contents are a child of the glass. The same object is later stored in Food's
        // drinks field as well.
        drink.contain = Sprite("isi", 0, 0, gelas.transform);
        drink.animChara = princess;
        drink.glowBtn = Off(Sprite("glowBtnMinum", 7, -4));
        drink.arrowTutor = Off(Sprite("arrowMulut", -1.4f, 1.5f));
        drink.shine = Off(Sprite("shine", 2.5f, -2.7f));
        Set(food, "parentDrink", Off(gelas));
        Set(food, "drinks", drink.contain);
        food.clickTutor = Sprite("clickTutor", 5, 0);
        food.ShineDrink = drink.shine;
        // List builds the scroll view and its item prefab, and returns the ScrollView object
        // through the out argument.
        eating.itemList = List(ItemType.Food, out eating.ScrollView);
        // Both category buttons start hidden in this scene.
        eating.backcategory = Off(Button("PrevCatergory", "PrevCatergory", 400, 300));
        eating.nextcategory = Off(Button("NextCatergory", "NextCatergory", 400, -300));
        eating.btnNext = Off(Button("btnNext", "Finish", 560, -300));
        eating.glowBtn = Sprite("glowNextCategory", 7, -3);
    }

    static void BathRoom()
    {
        var bath = Manager<BathRoom>();
        // TutorMandi sits on the SceneManager object beside BathRoom. Chained assignments make the
        // two share one bubble parent and one next-button glow.
        var tutor = bath.gameObject.AddComponent<TutorMandi>();
        var princess = Animated("princess", 0, 1);
        Solid("Head", 0, 2.5f, "Head");
        Solid("badan", 0, -1, "badan");
        bath.parentBubble = tutor.parentBusa = Obj("parentBubble", 0, 0);
        // One bubble Solid, tagged "bubble", becomes the prefab that every tool and the finger
        // hold.
        var bubble = Runtime.Prefab(Solid("bubble", 0, 0, "bubble"));
        bath.row = Obj("row", 0, 0);
        bath.glowBtn = tutor.glowBtn = Off(Sprite("glowBtn", 7, -3));
        tutor.btn_next = Off(Button("btn_next", "next", 560, -300));
        tutor.glowShower2 = Off(Sprite("glowShower2", -4, -4));
        var arrow = Off(Sprite("Arrow", 0, 0));
        var textBox = Obj("textBox", 0, 0, null, typeof(Text)).GetComponent<Text>();
        var glowNext = Off(Sprite("glowNext", 7, -3));
        var wetHair = Off(Sprite("wetHair", 0, 3));
        var towelOnHead = Off(Sprite("handukInhead", 0, 3));
        // Builds one bathing tool at y -4 under the given parent. Selecting it calls Drag with the
        // tool's code, and it gets a hidden Glows child. Every tool shares the princess, bubble,
        // hair, towel, arrow, text box and next glow made above, so those must exist before the
        // first call.
        DragToolBath Tool(string name, float x, string code, Transform parent)
        {
            var tool = Solid(name, x, -4, "Untagged", parent).AddComponent<DragToolBath>();
            Selectable(tool.gameObject, () => tool.Drag(code), tool.Unclicked);
            tool.animChara = princess;
            tool.bubbleShampoo = bubble;
            tool.parentBubble = bath.parentBubble;
            tool.wetHair = wetHair;
            tool.handukInhead = towelOnHead;
            tool.Arrow = arrow;
            tool.Glows = Off(Sprite(name + "Glow", 0, 0, tool.transform));
            tool.glowBtn = glowNext;
            tool.textBox = textBox;
            return tool;
        }
        // Only the Glows of these tools are kept for the tutorial; the tools themselves stay
        // reachable as children of row.
        tutor.glowBrush = Tool("sikat", -6, "sikat", bath.row.transform).Glows;
        var shower = Tool("shower", -4, "shower", bath.row.transform);
        shower.water = Off(Sprite("water", 0, 1, shower.transform));
        tutor.glowShower = shower.Glows;
        tutor.glowSoap = Tool("sabun", 4, "sabun", bath.row.transform).Glows;
        tutor.glowShampoo = Tool("shampoo", 6, "shampoo", bath.row.transform).Glows;
        // The towel is the one tool made with no parent. Its object is switched off after Tool has
        // wired it, so it starts hidden.
        bath.handuk = Off(Tool("handuk", -7.5f, "handuk", null).gameObject);
        // The finger is a plain Solid with a Tangan, whose drag handlers are hooked to Lean Touch
        // selection.
        var finger = Solid("Tangan", 6, 2, "Untagged").AddComponent<Tangan>();
        finger.bubbleShampoo = bubble;
        Selectable(finger.gameObject, finger.DraggedCursor, finger.UnDraggedCursor);
    }

    static void MakeUp()
    {
        var makeUp = Manager<BaseMakeUp>();
        makeUp.itemList = List(ItemType.Softlens, out makeUp.scrollView);
        makeUp.backcategory = Off(Button("PrevCatergory", "PrevCatergory", 400, 300));
        // Unlike in Eating and DressUP, the next-category button starts active here.
        makeUp.nextcategory = Button("NextCatergory", "NextCatergory", 400, -300);
        makeUp.Finish = Off(Button("btnFinish", "Finish", 560, -300));
        makeUp.glowBtn = Sprite("glowNextCategory", 7, -3);
        makeUp.animLight = Animated("lampu", -7, 3);
        // A GameButton with a null id skips the scene's Click, so this click reaches only LampOn.
        Button(Sprite("lamp", -7, 2), null).GetComponent<GameButton>().onClick.AddListener(makeUp.LampOn);
        makeUp.model = Dressed<Models>(Obj("princess", 0, 0));
        makeUp.model.nameScene = "makeUp";
        makeUp.model.handTutor = Sprite("handTutor", 5, 0);
        makeUp.model.glow_Btn = Off(Sprite("glowBtn", 7, -4));
        // The brush gets a Pouders with a hidden powders child and is dragged through Lean Touch
        // selection.
        var brush = Solid("brush", 6, -3, "Untagged").AddComponent<Pouders>();
        brush.powders = Off(Sprite("powders", 0, 0.5f, brush.transform));
        Selectable(brush.gameObject, brush.Drag, brush.Unclicked);
    }

    static void DressUP()
    {
        var dress = Manager<BaseDressUp>();
        // Camera.main is the camera that Manager has just created, found by its MainCamera tag.
        dress.cameras = Camera.main.gameObject;
        dress.model = Dressed<Models>(Obj("princess", 0, 0));
        // parentChara and model refer to the same princess object.
        dress.parentChara = dress.model.gameObject;
        dress.model.handTutor = Sprite("handTutor", 5, 0);
        dress.model.glow_Btn = Off(Sprite("glowBtn", 7, -4));
        dress.itemList = List(ItemType.dress, out dress.scrollView);
        dress.backcategory = Off(Button("PrevCatergory", "PrevCatergory", 400, 300));
        dress.nextcategory = Off(Button("NextCatergory", "NextCatergory", 400, -300));
        dress.glowBtn = Off(Sprite("glowNextCategory", 7, -3));
        Set(dress, "btnFinish", Off(Button("btnFinish", "Finish", 560, -300)));
    }

    static void Finish()
    {
        var ending = Manager<BaseEnding>();
        ending.cameras = Camera.main.gameObject;
        // The ending zooms the camera in to orthographic size 2.3 and moves it to (-2, -1). The
        // camera has no parent, so its local and world positions match.
        ending.cameras.GetComponent<Camera>().orthographicSize = 2.3f;
        ending.cameras.transform.localPosition = new Vector3(-2, -1);
        ending.animprincess = Animated("princess", -3, 0);
        ending.princess = ending.animprincess.gameObject;
        // Models goes on the animated princess itself, so its slot sprites are children of the
        // object the Animator moves.
        ending.model = Dressed<Models>(ending.princess);
        ending.animHorse = Animated("keretaKencana", -14, -2.3f);
        // The carriage starts off, and its KeretaKencana is added while it is inactive.
        ending.keretaKencana = Off(ending.animHorse.gameObject);
        ending.keretaKencana.AddComponent<KeretaKencana>().animHorse = ending.animHorse;
        // The passenger is a child of the carriage, half a unit above it, and is dressed from the
        // same slot list through BasePenumpang.
        Dressed<BasePenumpang>(Obj("penumpang", 0, 0.5f, ending.keretaKencana.transform));
    }

    static void DalamIstana()
    {
        var palace = Manager<BaseDalamIstana>();
        palace.charaModels = Dressed<Models>(Obj("princess", 0, 0));
        palace.tutorJari = Sprite("tutorJari", 3, -2);
        palace.tutorJari.transform.localScale = new Vector3(0.75f, 0.75f, 1);
        palace.btn_next = Button("btn_next", "Finish", -110, -300);
        // The screenshot button has no id, so only ScreenShootActive runs when it is clicked. It
        // and btn_next sit 110 px on either side of the centre.
        palace.btn_SS = Button("btn_SS", null, 110, -300);
        palace.btn_SS.GetComponent<GameButton>().onClick.AddListener(palace.ScreenShootActive);
        Ui("ParentOption", -110, 200);
    }

    // The camera, and the scene's "SceneManager" with a collider over the whole view, as each scene has.
    static T Manager<T>() where T : Component
    {
        // Camera.main finds a camera by the MainCamera tag, and DressUP and Finish rely on that.
        new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
        // GameButton finds this object by the name "SceneManager" to pass clicks to its Scene. The
        // 40 by 40 trigger collider covers the view.
        var manager = new GameObject("SceneManager", typeof(BoxCollider2D));
        var view = manager.GetComponent<BoxCollider2D>();
        view.isTrigger = true;
        view.size = new Vector2(40, 40);
        return manager.AddComponent<T>();
    }

    static GameObject Obj(string name, float x, float y, Transform parent = null, params Type[] types)
    {
        var go = new GameObject(name, types);
        // Parenting with worldPositionStays false and then setting localPosition makes x and y
        // relative to the parent, or world coordinates when parent is null. z is always 0.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    static GameObject Off(GameObject go)
    {
        // Returns the same object, so a creation call can be wrapped and still be assigned.
        go.SetActive(false);
        return go;
    }

    static GameObject Sprite(string name, float x, float y, Transform parent = null) => Obj(name, x, y, parent, typeof(SpriteRenderer));
    /// <summary>
    /// A RectTransform marks a UI object. Host reads its position as pixels from the screen's
    /// centre, so a button at (560, -300) is pressed at (Screen.width/2 + 560, Screen.height/2 -
    /// 300).
    /// </summary>
    static GameObject Ui(string name, float x, float y, Transform parent = null) => Obj(name, x, y, parent, typeof(RectTransform));
    static GameObject Button(string name, string id, float x, float y, Transform parent = null) => Button(Ui(name, x, y, parent), id);
    static Animator Animated(string name, float x, float y) => Obj(name, x, y, null, typeof(Animator)).GetComponent<Animator>();

    static GameObject Button(GameObject go, string id)
    {
        // GameButton sends this id to the scene's Click, which splits "a:b" into HandleClick("a",
        // "b"). Host.Find also matches the id when no active object has the given name.
        go.AddComponent<GameButton>().id = id;
        return go;
    }

    /// <summary>A sprite with a box collider and a tag, such as a drop target.</summary>
    static GameObject Solid(string name, float x, float y, string tag, Transform parent = null)
    {
        var go = Obj(name, x, y, parent, typeof(SpriteRenderer), typeof(BoxCollider2D));
        go.tag = tag;
        return go;
    }

    /// <summary>Lean Touch's selection, wired in the Inspector to the object's drag handlers.</summary>
    static void Selectable(GameObject go, Action select, Action deselect)
    {
        // Host.Drag calls Select and Deselect, which fire these handlers. LeanTranslateSmooth then
        // moves the object with the pointer while it is selected.
        var selectable = go.AddComponent<LeanSelectable>();
        selectable.OnSelect.AddListener(select);
        selectable.OnDeselect.AddListener(deselect);
        go.AddComponent<LeanTranslateSmooth>();
    }

    static GameObject Draggable(string name, float x, float y, string code, Transform parent = null)
    {
        // Targets are found by tag, so the dragged piece stays Untagged and identifies itself by
        // the code passed to Drag.
        var go = Solid(name, x, y, "Untagged", parent);
        var drag = go.AddComponent<DragAbleObject>();
        Selectable(go, () => drag.Drag(code), drag.Unclicked);
        return go;
    }

    /// <summary>The scrolling item list: ScrollView, its content with ItemList, and the button prefab.</summary>
    static ItemList List(ItemType type, out GameObject scrollView)
    {
        scrollView = Ui("ScrollView", -180, 0);
        var list = Ui("Content", 0, 0, scrollView.transform).AddComponent<ItemList>();
        // The item button is built at the top level with a null id and an Icon Image child. It is
        // then turned into the list's itemPrefab, and children starts as an empty array.
        var button = Button("ItemButton", null, 0, 0);
        Ui("Icon", 0, 0, button.transform).AddComponent<Image>();
        list.itemPrefab = Runtime.Prefab(button);
        list.itemType = type;
        list.children = new GameObject[0];
        return list;
    }

    /// <summary>
    /// Each name must equal a field name on the dressed component exactly, case included, because
    /// Set looks fields up by this string.
    /// </summary>
    static readonly string[] Slots = { "Softlens", "blush", "Dress_atas", "Dress_bwh", "Dress_lengan_Knn", "Dress_lengan_Kri", "AccHead", "bag", "neckacc", "handaccR", "handaccL" };

    /// <summary>A figure (Models or BasePenumpang) with a sprite for each slot that it dresses.</summary>
    public static T Dressed<T>(GameObject figure) where T : Component
    {
        // If T lacks a field for any slot, or that field is private to a base class, GetField
        // returns null and Set throws. A figure type must therefore declare all eleven fields
        // itself.
        var component = figure.AddComponent<T>();
        foreach (var slot in Slots)
            Set(component, slot, Sprite(slot, 0, 0, figure.transform));
        return component;
    }

    /// <summary>Sets a serialized field, private ones too, as the scene file does.</summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
}
