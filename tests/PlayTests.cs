/*
 * Drives the gameplay scripts around a Player-tagged hero that has a HeroController and a
 * DetectArea child. Trigger messages go to the area or to other objects through SendMessage, and
 * frames run through the Scene helpers. The tests then check the hero's target fields, active
 * states, positions and Time.timeScale. Several scripts share static GlobalScript fields and the
 * time scale, so tests set these before use. xUnit constructs a new PlayTests for each test, so
 * each test gets its own hero.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Scene
{
    readonly HeroController hero;
    readonly GameObject area;

    public PlayTests()
    {
        GameObject player = Tagged("Player");
        player.AddComponent<Renderer>();
        hero = player.AddComponent<HeroController>();
        area = new GameObject("DetectArea");
        area.transform.parent = player.transform;
    }

    /// <summary>
    /// Adds the item detector to the DetectArea, gives it a HeroPower object, and runs one frame so
    /// the detector is set up before any trigger arrives.
    /// </summary>
    ItemDetectArea ItemArea()
    {
        ItemDetectArea items = area.AddComponent<ItemDetectArea>();
        items.HeroPower = new GameObject("HeroPower");
        StandIn.Frame();
        return items;
    }

    /// <summary>
    /// The renderer lets the ring change the chicken's alpha, and the collider lets the chicken be
    /// sent as a trigger to the area.
    /// </summary>
    ChickenController Chicken()
    {
        GameObject chicken = Tagged("Chicken", 6);
        chicken.AddComponent<Renderer>();
        chicken.AddComponent<SphereCollider>();
        return chicken.AddComponent<ChickenController>();
    }

    [Fact]
    public void TheClosestTigerInRangeBecomesTheTargetOnTheHerosFrames()
    {
        // Detection takes effect only on the hero's frames. After FramesUntil(5) the nearer of two
        // tigers wins, one frame later the nearest is ignored, and after FramesUntil(5) again it
        // is taken.
        GlobalScript.COUNT = 5;
        hero.myFrameCount = 0;
        area.AddComponent<PlayDetectArea>();
        Collider far = Body("Tiger", 5), near = Body("Tiger", 2), nearest = Body("Tiger", 1);
        FramesUntil(5);
        area.SendMessage("OnTriggerStay", far);
        area.SendMessage("OnTriggerStay", near);
        Assert.Same(near.gameObject, hero.target);
        StandIn.Frame();
        area.SendMessage("OnTriggerStay", nearest);
        Assert.Same(near.gameObject, hero.target);
        FramesUntil(5);
        area.SendMessage("OnTriggerStay", nearest);
        Assert.Same(nearest.gameObject, hero.target);
    }

    [Fact]
    public void TheHeroLearnsOfItemsKeysAndTheChickenAndWalksToHisItem()
    {
        ItemArea();
        Collider item = Body("ChickenItem", 3), key = Body("Keys", 1);
        ChickenController chicken = Chicken();
        chicken.awayFromHero = true;
        // A ChickenItem becomes the move target and sets g_hero_chicken_item to 1. The Keys body
        // goes to pickUpKeysObj, and the chicken's collider sets nearToChicken.
        area.SendMessage("OnTriggerEnter", item);
        area.SendMessage("OnTriggerEnter", key);
        area.SendMessage("OnTriggerEnter", chicken.GetComponent<Collider>());
        Assert.Same(item.gameObject, hero.targetMoveTo);
        Assert.Equal(1, GlobalScript.g_hero_chicken_item);
        Assert.Same(key.gameObject, hero.pickUpKeysObj);
        Assert.True(hero.pickUpKeys && hero.nearToChicken);

        // In a 0.5-second frame the hero advances to x 1.5 toward the item. With dontMove set, the
        // next frame leaves him there.
        Frames(1, 0.5f);
        Assert.Equal(1.5f, hero.transform.position.x);
        hero.dontMove = true;
        Frames(1, 0.5f);
        Assert.Equal(1.5f, hero.transform.position.x);
    }

    [Fact]
    public void OnlyTheMoveTargetsLeavingDropsIt()
    {
        ItemDetectArea items = ItemArea();
        Collider first = Body("HeroItem", 3), second = Body("ChickenItem", 2);
        area.SendMessage("OnTriggerEnter", first);
        area.SendMessage("OnTriggerEnter", second);
        // The second item's exit leaves the first in place, so the second never replaced it. The
        // flag stays 0 for a HeroItem target, and HeroPower stays shown until that target leaves.
        area.SendMessage("OnTriggerExit", second);
        Assert.Same(first.gameObject, hero.targetMoveTo);
        Assert.Equal(0, GlobalScript.g_hero_chicken_item);
        Assert.True(items.HeroPower.activeSelf);
        area.SendMessage("OnTriggerExit", first);
        Assert.Null(hero.targetMoveTo);
        Assert.False(items.HeroPower.activeSelf);
    }

    [Fact]
    public void TheButtonPicksUpAKeyAndGivesItToTheChickenElseAttacks()
    {
        ItemArea();
        ChickenController chicken = Chicken();
        chicken.awayFromHero = true;
        GameObject attack = new GameObject("Attack"), pickUp = new GameObject("PickUp");
        ManulAttack button = new GameObject("Button").AddComponent<ManulAttack>();
        button.AttackObj = attack;
        button.PickUpObj = pickUp;
        GameObject tiger = Tagged("Tiger");
        hero.target = tiger;
        // With a tiger targeted and no key, the button shows Attack. ManualAttack then destroys
        // the tiger and clears the target, which the == null checks confirm.
        FramesUntil(9);
        Assert.True(attack.activeSelf && !pickUp.activeSelf);
        button.ManualAttack();
        Assert.True(tiger == null && hero.target == null);

        // A key in range switches the button to PickUp. PickUp parents the key to the hero, and
        // with no chicken near, the button goes back to Attack.
        Collider key = Body("Keys", 1);
        area.SendMessage("OnTriggerEnter", key);
        FramesUntil(9);
        Assert.True(pickUp.activeSelf && !attack.activeSelf);
        button.PickUp();
        Assert.Same(hero.transform, key.transform.parent);
        FramesUntil(9);
        Assert.True(attack.activeSelf);

        // Once the chicken is near, PickUp hands the key over: the key and pickUpKeysObj are gone,
        // the chicken is no longer away from the hero, and one second later it stands at x 3.
        area.SendMessage("OnTriggerEnter", chicken.GetComponent<Collider>());
        FramesUntil(9);
        Assert.True(pickUp.activeSelf);
        button.PickUp();
        Assert.True(key == null && hero.pickUpKeysObj == null);
        Assert.False(chicken.awayFromHero);
        Frames(1, 1f);
        Assert.Equal(3f, chicken.transform.position.x);
    }

    [Fact]
    public void TheRingMakesHeroAndChickenSeeThroughFor30Seconds()
    {
        ChickenController chicken = Chicken();
        GameObject ring = new GameObject("Ring");
        ring.AddComponent<RingScript>();
        // With no Ring stored, a click does nothing. With two stored, two clicks spend only one,
        // so a click while the effect runs costs nothing.
        StandIn.Frame();
        ring.SendMessage("OnClick");
        Assert.False(GlobalScript.ringAffect);

        PlayerPrefs.SetInt("Ring", 2);
        ring.SendMessage("OnClick");
        ring.SendMessage("OnClick");
        Assert.Equal(1, PlayerPrefs.GetInt("Ring"));
        Assert.True(GlobalScript.ringAffect);
        Assert.Equal(0.5f, hero.GetComponent<Renderer>().material.color.a);
        Assert.Equal(0.5f, chicken.GetComponent<Renderer>().material.color.a);
        // The effect is still on after 29 seconds and off after 31, when both alphas return to 1.
        Frames(1, 29f);
        Assert.True(GlobalScript.ringAffect);
        Frames(1, 2f);
        Assert.False(GlobalScript.ringAffect);
        Assert.Equal(1f, hero.GetComponent<Renderer>().material.color.a);
        Assert.Equal(1f, chicken.GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void TheHeroReachingTheSpotOrTheChickenShowsItAndPauses()
    {
        GameObject joystick = new GameObject("Joystick"), texiao = Inactive("Texiao"), tiger = Inactive("Tiger"), caption = Inactive("Caption");
        HeroColider spot = new GameObject("Spot").AddComponent<HeroColider>();
        spot.Joystick = joystick;
        spot.Texiao = texiao;
        spot.tiger = tiger;
        spot.showMoveToTiger = caption;
        // Entering the spot hides the joystick, shows Texiao and freezes the hero. The tiger
        // appears within 2.5 seconds. Within 3.5 seconds the caption shows, the spot hides itself,
        // the hero can move again, and time stops.
        spot.gameObject.SendMessage("OnTriggerEnter", hero.gameObject.AddComponent<SphereCollider>());
        Assert.True(!joystick.activeSelf && texiao.activeSelf && hero.dontMove);
        Frames(1, 2.5f);
        Assert.True(tiger.activeSelf && !caption.activeSelf);
        Frames(1, 1f);
        Assert.True(caption.activeSelf && !spot.gameObject.activeSelf && !hero.dontMove);
        Assert.Equal(0, Time.timeScale);

        Time.timeScale = 1;
        GameObject dialog = Inactive("Dialog");
        NearChickenShow near = new GameObject("NearChicken").AddComponent<NearChickenShow>();
        near.showDialog = dialog;
        // GetComponent returns the SphereCollider added above, so the same collider triggers the
        // dialog and the pause.
        near.gameObject.SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
        Assert.True(dialog.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheTigersDeathSendsTheCameraAfterTheHeroAndPrompts()
    {
        GameObject tiger = Tagged("Tiger"), prompt = Inactive("ProtectChicken");
        MyCameraFollow follow = new GameObject("Camera").AddComponent<MyCameraFollow>();
        follow.enabled = false;
        follow.offset = new Vector3(0, 10, -5);
        TigerDeath death = new GameObject("TigerDeath").AddComponent<TigerDeath>();
        death.tiger = tiger;
        death.ShowProtectChicken = prompt;
        death.CameraFollow = follow.gameObject;
        hero.transform.position = new Vector3(4, 0, 0);
        StandIn.Frame();
        // The follow script starts disabled, and the camera stays at x 0 while the tiger lives.
        Assert.Equal(0f, follow.transform.position.x);
        Object.Destroy(tiger);
        Frames(2);
        // Two frames after the tiger is destroyed, the camera sits at the hero's (4, 0, 0) plus
        // the offset (0, 10, -5), which is (4, 10, -5).
        Assert.Equal(new Vector3(4, 10, -5), follow.transform.position);
        Frames(1, 1.2f);
        Assert.True(prompt.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheShieldBurstsWithItsTigerAndTheTreasureThenGivesTheDoorKey()
    {
        GameObject tiger = Tagged("Tiger"), doorKey = Inactive("DoorKey"), keyUi = Inactive("SetSmallKey_UI");
        keyUi.AddComponent<TreasureKeyGet>().DoorKey = doorKey;
        CollectTreasure treasure = new GameObject("Treasure").AddComponent<CollectTreasure>();
        treasure.prize = keyUi;
        GameObject shield = new GameObject("Shield", typeof(MeshExploder));
        SphereExploder exploder = shield.AddComponent<SphereExploder>();
        exploder.tiger = tiger;
        exploder.protectObj = treasure.gameObject;
        GlobalScript.g_hasDoorKey = false;
        Collider player = hero.gameObject.AddComponent<SphereCollider>();
        Frames(2);
        treasure.gameObject.SendMessage("OnTriggerEnter", player);
        // While the shield's tiger lives, entering the treasure neither removes the shield nor
        // shows the key UI.
        Assert.True(shield != null && !keyUi.activeSelf);

        Object.Destroy(tiger);
        StandIn.Frame();
        // Within one frame of the tiger's destruction, the shield is gone and the treasure can
        // open. The next entry then shows the key UI and the door key its TreasureKeyGet holds,
        // and sets g_hasDoorKey.
        Assert.True(shield == null && treasure.canOpenTheTreasure);
        treasure.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(keyUi.activeSelf && doorKey.activeSelf && GlobalScript.g_hasDoorKey);
    }

    [Fact]
    public void AfterTheWormDiesComeTheKillWindowNewWormsAndTheDialog()
    {
        GameObject worm = Tagged("Worm"), newWorm = Inactive("Worm3"), creat = Inactive("Create"), kill = Inactive("Kill"), huang = Inactive("Huang");
        GameObject attack = new GameObject("Attack", typeof(Button)), follow = new GameObject("Follow", typeof(Button));
        attack.GetComponent<Button>().interactable = follow.GetComponent<Button>().interactable = false;
        ShowKill showKill = new GameObject("createworm3").AddComponent<ShowKill>();
        showKill.worm = newWorm;
        showKill.creat = creat;
        showKill.kill = kill;
        WormDeath death = new GameObject("WormDeath").AddComponent<WormDeath>();
        death.worm = worm;
        death.showHuang = huang;
        death.createworm3 = showKill.gameObject;
        death.attack = attack;
        death.follow = follow;
        GameObject baby = new GameObject("Baby", typeof(TimeForDestroyBaby));
        StandIn.Frame();
        Object.Destroy(worm);
        StandIn.Frame();
        Frames(1, 1.2f);
        // 1.2 seconds after the worm dies, the kill window shows and time stops, while the create
        // window is still hidden.
        Assert.True(kill.activeSelf && !creat.activeSelf);
        Assert.Equal(0, Time.timeScale);

        Time.timeScale = 1;
        Frames(3, 1.2f);
        // After resuming, three 1.2-second frames show the create window, the new worm and the
        // dialog, pause time again, and re-enable the attack and follow buttons.
        Assert.True(creat.activeSelf && newWorm.activeSelf && huang.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(attack.GetComponent<Button>().interactable && follow.GetComponent<Button>().interactable);

        Time.timeScale = 1;
        // The baby survives the 20-second frame and is destroyed by the following one-second
        // frame.
        Frames(1, 20f);
        Assert.True(baby != null);
        Frames(1, 1f);
        Assert.True(baby == null);
    }

    [Fact]
    public void PauseButtonsAndPanelsSetTheTimeScale()
    {
        new GameObject("Init", typeof(InitScale0));
        StandIn.Frame();
        Assert.Equal(0, Time.timeScale);
        SetScale scale = new GameObject("Scale").AddComponent<SetScale>();
        scale.SetScale1();
        Assert.Equal(1, Time.timeScale);
        scale.SetScale0();
        // SetScale0 has just left the scale at 0, so TimeScaleSet1 must bring it back to 1.
        new GameObject("Go").AddComponent<MoveToTiget>().TimeScaleSet1();
        Assert.Equal(1, Time.timeScale);

        GameObject finished = Inactive("Finished");
        FinishShow finish = new GameObject("finish_bg02").AddComponent<FinishShow>();
        finish.FinishedObj = finished;
        finish.BeforeFinished();
        Frames(1, 3.2f);
        Assert.True(finished.activeSelf);
        Assert.Equal(0, Time.timeScale);

        Time.timeScale = 1;
        TaskPopUp task = new GameObject("Task", typeof(Animator)).AddComponent<TaskPopUp>();
        // The task pops up and pauses within two 0.7-second frames. The first toggle hides it and
        // resumes time, and the second brings back Pop and the pause after 0.7 seconds.
        Frames(2, 0.7f);
        Assert.Equal(0, Time.timeScale);
        task.ToggleActive();
        Assert.Equal(1, Time.timeScale);
        Assert.False(task.GetComponent<Animator>().GetBool("Pop"));
        task.ToggleActive();
        Frames(1, 0.7f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(task.GetComponent<Animator>().GetBool("Pop"));

        GameObject panel = Inactive("Panel"), shown = new GameObject("Show"), hint = Inactive("Here");
        Show show = panel.AddComponent<Show>();
        show.show = shown;
        show.here = hint;
        Time.timeScale = 1;
        // Activating the panel stops time, and pointer enter hides the shown object and resumes.
        // The hint appears between 4 and 5.2 seconds later.
        panel.SetActive(true);
        Assert.Equal(0, Time.timeScale);
        show.OnPointerEnter(new UnityEngine.EventSystems.PointerEventData());
        Assert.False(shown.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Frames(1, 4f);
        Assert.False(hint.activeSelf);
        Frames(1, 1.2f);
        Assert.True(hint.activeSelf);
    }

    [Fact]
    public void UiButtonsAndWidgetsDoTheirPart()
    {
        Screen.width = 2048;
        Screen.height = 1536;
        GameObject ui = Tagged("UI"), other = new GameObject("UI01"), shop = Tagged("UI02");
        shop.AddComponent<Animator>();
        other.transform.parent = ui.transform;
        shop.transform.parent = ui.transform;
        Global.g_game_has_started_for_UI_map_move = false;
        PlayerPrefs.SetInt("ScareView", 1);
        // The first frame must clear ScareView and set the static map-move flag that LevelTests
        // resets.
        UIControl control = new GameObject("UI02Control", typeof(Animator)).AddComponent<UIControl>();
        StandIn.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("ScareView"));
        Assert.True(Global.g_game_has_started_for_UI_map_move);
        // OpenUIObj hides UI01 and shows the UI02-tagged child with Open set.
        control.OpenUIObj();
        Assert.True(!other.activeSelf && shop.activeSelf && shop.GetComponent<Animator>().GetBool("Open"));

        GameObject attack = new GameObject("Attack", typeof(Button));
        EnableDisableThisButton toggle = new GameObject("Toggle").AddComponent<EnableDisableThisButton>();
        toggle.button = attack;
        toggle.DisableThisButton();
        Assert.False(attack.GetComponent<Button>().interactable);
        toggle.EnableThisButton();
        Assert.True(attack.GetComponent<Button>().interactable);

        RectTransform content = new GameObject("Content", typeof(RectTransform)).GetComponent<RectTransform>();
        content.position = new Vector3(60, 0, 0);
        UIRolling rolling = new GameObject("Wheel").AddComponent<UIRolling>();
        rolling.rectTransform = content;
        GameObject npc = new GameObject("Npc", typeof(ShopItemlist));
        GameObject goal = Tagged("Goal", 8);
        NavigationTest walker = new GameObject("Walker", typeof(NavMeshAgent)).AddComponent<NavigationTest>();
        walker.obj = goal;
        StandIn.Frame();
        // One frame must turn the wheel to 90 degrees about y for content at x 60, tag the
        // ShopItemlist object Npc_Shop, and send the agent to the goal's position.
        Assert.Equal(Quaternion.Euler(0, 90, 0), rolling.transform.localRotation);
        Assert.Equal("Npc_Shop", npc.tag);
        Assert.Equal(goal.transform.position, walker.GetComponent<NavMeshAgent>().destination);
    }
}
