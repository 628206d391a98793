/*
 * Tests picking up, showing and using items. Build sets the language and makes the camera with
 * Inventory, Type and TouchPauseMenu, and puts the player at x -6. Thing makes an Objects sprite
 * with blank defaults, an icon named after the object plus -icon, and a Persian and an English
 * description. Hold puts items straight into inv.item without a pickup. TapAndArrive taps an
 * object and waits out the walk, so each check runs once the player reaches it. The checks cover
 * typed descriptions in either language, items moving from the scene into the inventory, icon
 * selection, and using a selected item to open a door or switch an LCD. They also cover the
 * end-game checks on picked items and the ten-item limit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemsTests : GameTest
{
    /// <summary>
    /// Set by Build, which every test calls before anything else.
    /// </summary>
    Inventory inv;
    Type type;
    GameObject player;

    void Build(string lang)
    {
        PlayerPrefs.SetString("lang", lang);
        Camera cam = MakeCamera(typeof(Inventory), typeof(Type), typeof(TouchPauseMenu));
        inv = cam.GetComponent<Inventory>();
        inv.Showing = true;
        inv.SelectedTex = Tex("chosen");
        type = cam.GetComponent<Type>();
        type.ShowText = true;
        player = Make("Player", g => g.transform.position = new Vector3(-6, 0, 0), typeof(Animator), typeof(PointGo2));
    }

    GameObject Thing(string name, float x, System.Action<Objects> setup)
    {
        return Make(name, g =>
        {
            g.transform.position = new Vector3(x, 0, 0);
            Objects o = g.GetComponent<Objects>();
            // These are blank defaults; setup runs after them, so a test can still set a
            // requirement or a sound.
            o.Need = o.ComponentName = o.AudioChange = "";
            o.itemIcon = Tex(name + "-icon");
            // The English text A plus the name is what the screen checks look for.
            o.itemDescription.Add(new DescriptClass { itemDesc = "یک " + name, itemDescEng = "A " + name });
            setup(o);
        }, typeof(SpriteRenderer), typeof(Objects));
    }

    void Hold(params string[] names)
    {
        foreach (string n in names) inv.item.Add(new itemClass { itemName = n, itemIcon = Tex(n + "-icon") });
    }

    // What PointGo2 does for a tap on the object: names it in hit, walks there, MidAnimation on arrival.
    // The player walks up to the tapped object (1 unit a second) and arrives with MidAnimation.
    void TapAndArrive(GameObject target)
    {
        // The wait is the x distance plus two seconds. For example, from -6 to a key at 3, way is
        // 9 and the run lasts 11 seconds.
        float way = Mathf.Abs(target.transform.position.x - player.transform.position.x);
        Host.TapWorld(target.transform.position);
        Host.Run(way + 2f);
    }

    [Fact]
    public void TappedObjectShowsItsDescriptionTypedInTheChosenLanguage()
    {
        Build("eng");
        GameObject key = Thing("key", 3, o => o.Pickable = true);
        GameObject painting = Make("Painting", g =>
        {
            g.transform.position = new Vector3(-2, 0, 0);
            g.GetComponent<ObjectSimple>().objectDescription.Add(new objectDescriptClass { itemDesc = "تابلوی قدیمی", itemDescEng = "An old painting" });
        }, typeof(ObjectSimple));
        Host.Step();

        Host.TapWorld(key.transform.position);
        // The description is not on screen in the tap frame; it appears within a second as it is
        // typed.
        Assert.DoesNotContain("A key", Screen());
        Host.Run(1f);
        Assert.Contains("A key", Screen());

        // Near: read only once the player stands beside it.
        Host.TapWorld(painting.transform.position);
        Host.Run(1f);
        Assert.DoesNotContain("An old painting", Screen());
        // Moving the player beside the painting by hand satisfies the nearness condition.
        player.transform.position = painting.transform.position;
        Host.Run(1f);
        Assert.Contains("An old painting", Screen());

        PlayerPrefs.SetString("lang", "fa");
        Host.TapWorld(painting.transform.position);
        Host.Run(1f);
        // With lang set to fa, the screen must hold the Persian text exactly as
        // PersianFix.Persian.Fix shapes it with 99.
        Assert.Contains(PersianFix.Persian.Fix("تابلوی قدیمی", 99), Screen());

        // Hidden by a cutscene, or the object's description switched off: nothing more is read.
        type.ShowText = false;
        Host.Step();
        Assert.DoesNotContain(PersianFix.Persian.Fix("تابلوی قدیمی", 99), Screen());
        type.ShowText = true;
        painting.GetComponent<ObjectSimple>().enabled = false;
        // Six seconds pass before the tap on the disabled ObjectSimple, and no Persian text may
        // appear.
        Host.Run(6f);
        Host.TapWorld(painting.transform.position);
        Host.Run(1f);
        Assert.DoesNotContain(PersianFix.Persian.Fix("تابلوی قدیمی", 99), Screen());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PickedObjectLeavesTheSceneForTheInventoryAndItsIconSelects()
    {
        Build("eng");
        GameObject key = Thing("key", 3, o => o.Pickable = true);
        Make("coin", g =>
        {
            g.transform.position = new Vector3(0, 2, 0);
            PickObjTouch p = g.GetComponent<PickObjTouch>();
            p.cam = Camera.main; p.AudioPick = "coin"; p.icon = Tex("coin-icon"); p.ItemDescriptionEng = "A coin";
        }, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(PickObjTouch));
        Host.Step();

        TapAndArrive(key);
        // The pickup removes the key from the scene and stores its name, English description and
        // icon as one item.
        Assert.Null(GameObject.Find("key"));
        itemClass got = Assert.Single(inv.item);
        Assert.Equal(("key", "A key", "key-icon"), (got.itemName, got.itemDesc, got.itemIcon.name));
        Assert.Contains("pickup", AudioController.Played);
        Assert.True(type.Clicked);
        Assert.Contains("key-icon", Screen());

        // The coin uses PickObjTouch, so a direct tap picks it with no walk, and it is added after
        // the key.
        Host.TapWorld(new Vector2(0, 2));
        Host.Run(2f);
        Assert.Null(GameObject.Find("coin"));
        Assert.Equal(new[] { "key", "coin" }, inv.item.Select(i => i.itemName));

        // Clicking an icon selects it and sets NeedName; a second click on the same icon clears
        // the selection.
        Host.Click("coin-icon");
        Host.Step();
        Assert.True(inv.selected);
        Assert.Equal("coin", inv.NeedName);
        Assert.Contains("chosen", Screen());
        Assert.Contains("A coin", Screen());
        Host.Click("coin-icon");
        Host.Step();
        Assert.False(inv.selected);
        Assert.DoesNotContain("chosen", Screen());

        // A cutscene hides the inventory.
        inv.Showing = false;
        Host.Step();
        Assert.DoesNotContain("key-icon", Screen());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SelectedItemOpensTheObjectThatNeedsItAndAWrongOneDoesNothing()
    {
        Build("eng");
        Hold("stone", "key");
        GameObject open = Make("DoorOpen", null);
        open.SetActive(false);
        GameObject door = Thing("door", 3, o => { o.Need = "key"; o.ChangeObj = open; o.AudioChange = "unlock"; });
        type.Clicked = true; // as an earlier pickup leaves it
        Host.Step();

        // Holding the wrong item, stone, leaves the door shut and both items kept.
        Host.Click("stone-icon");
        TapAndArrive(door);
        Assert.False(open.activeSelf);
        Assert.NotNull(GameObject.Find("door"));
        Assert.Equal(2, inv.item.Count);

        // The right item activates DoorOpen, plays unlock, destroys the door, removes only the key
        // and clears the selection.
        Host.Click("key-icon");
        TapAndArrive(door);
        Assert.True(open.activeSelf);
        Assert.Contains("unlock", AudioController.Played);
        Assert.Null(GameObject.Find("door"));
        Assert.Equal("stone", Assert.Single(inv.item).itemName);
        Assert.False(inv.selected);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SelectedItemSwitchesTheLcdAndAWrongOneDoesNothing()
    {
        Build("eng");
        Hold("stone", "fuse");
        GameObject screenOn = Make("ScreenOn", null);
        screenOn.SetActive(false);
        Make("LCD", g =>
        {
            g.transform.position = new Vector3(3, 0, 0);
            ifTouchLCD l = g.GetComponent<ifTouchLCD>();
            l.Player = player; l.MainCamera = Camera.main.gameObject; l.ObjNeedName = "fuse";
            // ObjToDeactive is given an empty array, not null.
            l.ObjToActive = new[] { screenOn }; l.ObjToDeactive = new GameObject[0]; l.SelfDestroy = true;
        }, typeof(BoxCollider2D), typeof(ifTouchLCD));
        Host.Step();

        Host.Click("stone-icon");
        TapAndArrive(GameObject.Find("LCD"));
        Assert.False(screenOn.activeSelf);
        Assert.Equal(2, inv.item.Count);

        Host.Click("fuse-icon");
        TapAndArrive(GameObject.Find("LCD"));
        Assert.True(screenOn.activeSelf);
        Assert.Null(GameObject.Find("LCD"));
        Assert.Equal("stone", Assert.Single(inv.item).itemName);
        // Using the fuse is expected to switch ShowText off as well.
        Assert.False(type.ShowText);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ChecksOnTheLastItemWaitOutAnEmptyInventory()
    {
        Build("eng");
        GameObject cinema = Off("CinemaBye");
        Make("Stairs", g => { g.transform.position = new Vector3(5, 0, 0); var s = g.GetComponent<StairsToEnd>(); s.Player = player; s.CinemaBye = cinema; }, typeof(StairsToEnd));
        GameObject galu = Make("GaluFight", g => { g.transform.position = new Vector3(5, 0, 0); g.GetComponent<GoFightWithGalu>().Player = player; g.GetComponent<FadeOutGoLevel>().enabled = false; },
            typeof(FadeOutGoLevel), typeof(GoFightWithGalu));
        GameObject key = Thing("FatherKeyy", -3, o => o.Pickable = true), sword = Thing("DSword", -1, o => o.Pickable = true);
        // Half a second with an empty inventory must run without errors.
        Host.Run(0.5f);

        // Picking FatherKeyy activates CinemaBye, but FadeOutGoLevel stays off until DSword is
        // picked too.
        TapAndArrive(key);
        Assert.True(cinema.activeSelf);
        Assert.False(galu.GetComponent<FadeOutGoLevel>().enabled);
        TapAndArrive(sword);
        Assert.True(galu.GetComponent<FadeOutGoLevel>().enabled);
        Assert.False(type.ShowText);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AnEleventhItemIsRefused()
    {
        Build("eng");
        // Ten held items fill the inventory, so the key pickup must fail.
        Hold(Enumerable.Range(0, 10).Select(i => "item" + i).ToArray());
        GameObject key = Thing("key", 3, o => o.Pickable = true);
        Host.Step();

        TapAndArrive(key);
        Assert.NotNull(GameObject.Find("key"));
        // Forcing adding on is expected to be cleared on the next step without adding the key.
        inv.adding = true;
        Host.Step();
        Assert.False(inv.adding);
        Assert.Equal(10, inv.item.Count);
        Assert.DoesNotContain(inv.item, i => i.itemName == "key");
        Assert.Empty(Host.Errors);
    }
}
