/*
 * Covers scene flow and map selection, which share the stored CurrItemId and CurrCellId pair.
 * Stage writes that pair and StoredStage reads it back, and the loading, map, cell, flag and
 * next-game scripts are checked against it. Scene changes are read through
 * Application.loadedLevelName. Objects whose scripts must see their fields on waking are built
 * inactive and switched on once those fields are set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Scene
{
    /// <summary>
    /// Sets the current map (item) id and stage (cell) id that the scene scripts work from.
    /// </summary>
    static void Stage(int itemId, int cellId)
    {
        PlayerPrefs.SetInt("CurrItemId", itemId);
        PlayerPrefs.SetInt("CurrCellId", cellId);
    }

    static int[] StoredStage()
    {
        return new[] { PlayerPrefs.GetInt("CurrItemId"), PlayerPrefs.GetInt("CurrCellId") };
    }

    [Fact]
    public void LoadingOpensTheStoredStageTheNextOneAndTheMenu()
    {
        // Map 0, stage 3 is expected to open Level1004: the first digit is the map id plus one and
        // the last three are the stage id plus one. Level2001 for map 1, stage 0 in the next test
        // fits the same pattern.
        Stage(0, 3);
        GameObject go = new GameObject("Loading");
        Slider bar = go.AddComponent<Slider>();
        Loading loading = go.AddComponent<Loading>();
        // The slider reads 0.5 after two frames and 1 after the third, when the level loads.
        Frames(2);
        Assert.Equal(0.5f, bar.value);
        StandIn.Frame();
        Assert.Equal(1f, bar.value);
        Assert.Equal("Level1004", Application.loadedLevelName);

        // NextScence must move the stored stage to 0, 4 and open Level1005. AgainScence later
        // reopens that same stage and resets a zero time scale to 1.
        loading.NextScence();
        Frames(3);
        Assert.Equal("Level1005", Application.loadedLevelName);
        Assert.Equal(new[] { 0, 4 }, StoredStage());

        loading.BackToUI();
        Assert.Equal("UI", Application.loadedLevelName);
        Time.timeScale = 0;
        loading.AgainScence();
        Frames(3);
        Assert.Equal("Level1005", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NextScenceAfterAMapsLastStageOpensTheNextMapsFirst()
    {
        // Stage 11 is the last of twelve per map, so the next stage wraps to stage 0 of map 1.
        Stage(0, 11);
        Loading loading = new GameObject("Loading", typeof(Slider)).AddComponent<Loading>();
        loading.NextScence();
        Frames(3);
        Assert.Equal("Level2001", Application.loadedLevelName);
        Assert.Equal(new[] { 1, 0 }, StoredStage());
    }

    [Fact]
    public void MenusOpenTheUiAndTheLoadingScene()
    {
        GameObject go = new GameObject("Loading");
        Slider bar = go.AddComponent<Slider>();
        go.AddComponent<LoadChaseMeUI>();
        Frames(3);
        Assert.Equal(1f, bar.value);
        Assert.Equal("UI", Application.loadedLevelName);

        // TurnLoading opens the Loading scene at once, so Loading is already open when the first
        // click is checked. Setting levelName to UI is what shows the click opening the level it
        // names.
        new GameObject("Start").AddComponent<TurnLoading>().Loading();
        Assert.Equal("Loading", Application.loadedLevelName);

        GameObject button = new GameObject("ToShop");
        LoadUILevel toShop = button.AddComponent<LoadUILevel>();
        toShop.MainMenu_Id = 2;
        toShop.ShopMenu_Id = 3;
        Time.timeScale = 0;
        button.SendMessage("OnClick");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { 2, 3 }, new[] { PlayerPrefs.GetInt("MainMenuManager"), PlayerPrefs.GetInt("ShopManager") });
        Assert.Equal("Loading", Application.loadedLevelName);
        toShop.levelName = "UI";
        button.SendMessage("OnClick");
        Assert.Equal("UI", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds a map button inactive and activates it only after itemId is set, so code that runs on
    /// activation already sees the id.
    /// </summary>
    static Button Map(int itemId)
    {
        GameObject go = Inactive("Map" + itemId);
        Button button = go.AddComponent<Button>();
        go.AddComponent<ItemSet>().itemId = itemId;
        go.SetActive(true);
        return button;
    }

    [Fact]
    public void AMapOpensWhenTheMapsBeforeItHoldEnoughStarsAndStoresItsId()
    {
        // Each ItemN string holds one star digit per stage of map N, twelve in all.
        PlayerPrefs.SetString("Item0", "333333333333");
        Button map = Map(1);
        Assert.True(map.interactable);
        map.GetComponent<ItemSet>().SetCurrItemId();
        Assert.Equal(1, PlayerPrefs.GetInt("CurrItemId"));
    }

    [Fact]
    public void AMapStaysLockedWithTooFewStarsInAllOrInTheMapBefore()
    {
        PlayerPrefs.SetString("Item0", "333333333333");
        PlayerPrefs.SetString("Item1", "333333333300");
        // The first case lacks stars in the map just before, and the second lacks them in the
        // total. Either one keeps map 2 locked.
        Assert.False(Map(2).interactable);
        PlayerPrefs.SetString("Item0", "000000000000");
        PlayerPrefs.SetString("Item1", "333333333333");
        Assert.False(Map(2).interactable);
    }

    [Fact]
    public void PickingAStageStoresItAndTheMapsSlideToIt()
    {
        // The flag is static and another test sets it to true, so it is reset before the mover
        // starts.
        Global.g_game_has_started_for_UI_map_move = false;
        // MapX serves as the template: twelve cells with ids 0 to 11, which must reappear as seven
        // maps under grid, each map's cells stamped with its map index.
        GameObject mapX = new GameObject("MapX", typeof(RectTransform));
        for (int j = 0; j < 12; j++)
        {
            GameObject cell = new GameObject("Cell" + j);
            cell.AddComponent<CellSet>().cellId = j;
            cell.transform.parent = mapX.transform;
        }
        GameObject grid = new GameObject("Grid");
        // Content starts inactive so that grid and MapX are assigned before the mover runs.
        GameObject content = Inactive("Content", typeof(RectTransform));
        MoveCurrItemToCenter mover = content.AddComponent<MoveCurrItemToCenter>();
        mover.grid = grid;
        mover.MapX = mapX;
        content.SetActive(true);

        Assert.Equal(7, grid.transform.childCount);
        for (int i = 0; i < 7; i++)
        {
            Transform map = grid.transform.GetChild(i);
            Assert.Equal("Map" + i, map.name);
            Assert.Equal(i, map.GetChild(11).GetComponent<CellSet>().itemId);
        }
        grid.transform.GetChild(1).GetChild(5).GetComponent<CellSet>().SetCurrCellId();
        Assert.Equal(new[] { 1, 5 }, StoredStage());
        Frames(2, 1f);
        // After two 1-second frames, the content's x must equal -1920 + 960 - 905, which is -1865.
        Assert.Equal(-1920 + 960 - 905, content.GetComponent<RectTransform>().anchoredPosition.x);
    }

    [Fact]
    public void TheMainMenuScrollsToTheLastUnlockedMap()
    {
        PlayerPrefs.SetString("Item0", "333333333333");
        PlayerPrefs.SetString("Item1", "333333333333");
        GameObject go = new GameObject("Scrollbar");
        Scrollbar scrollbar = go.AddComponent<Scrollbar>();
        go.AddComponent<MainMenuScrollbar>();
        StandIn.Frame();
        Assert.Equal(0.208f, scrollbar.value);
    }

    [Fact]
    public void FlagsShowTheMapNameAndTheStageNumber()
    {
        // Map 2, stage 5 must show 30 on both the stage flag and RiskPlace, which matches 2 * 12 +
        // 5 + 1 with twelve stages per map.
        Stage(2, 5);
        Text map = new GameObject("MapFlag", typeof(Text), typeof(MapFlag)).GetComponent<Text>();
        Text stage = new GameObject("StageFlag", typeof(Text), typeof(StageSelMapFlag)).GetComponent<Text>();
        Text risk = new GameObject("Risk", typeof(Text), typeof(RiskPlace)).GetComponent<Text>();
        StandIn.Frame();
        Assert.Equal(new[] { "森德诺岛(3-?)", "30", "30" }, new[] { map.text, stage.text, risk.text });
    }

    [Fact]
    public void TheNextGameIsTheFirstStageWithoutStars()
    {
        SetNextGameId next = new GameObject("menu_xiayiguan").AddComponent<SetNextGameId>();
        PlayerPrefs.SetInt("CurrItemId", 1);
        // The first 0 in 321000000000 is at index 3, so NextGameCellId is 3. With no 0 in the
        // string the result is 12, one past the last stage.
        PlayerPrefs.SetString("Item1", "321000000000");
        next.SetNextGame();
        Assert.Equal(3, PlayerPrefs.GetInt("NextGameCellId"));
        PlayerPrefs.SetString("Item1", "111111111111");
        next.SetNextGame();
        Assert.Equal(12, PlayerPrefs.GetInt("NextGameCellId"));
    }

    [Fact]
    public void FreeEnergyComesOnceADayAndOldSharesAreCleared()
    {
        // Only HY gets today's DAY_OF_YEAR entry, so only the PYQ share is cleared. The first
        // frame grants 15 free energy, and a second frame on the same day keeps the lowered 4.
        int today = System.DateTime.Now.DayOfYear;
        PlayerPrefs.SetInt("TODAY_SHARE_ENERGY_PYQ", 1);
        PlayerPrefs.SetInt("TODAY_SHARE_ENERGY_HY", 1);
        PlayerPrefs.SetInt("DAY_OF_YEAR_HY", today);
        new GameObject("menu_xiayiguan").AddComponent<SetNextGameId>();
        StandIn.Frame();
        Assert.Equal(new[] { 15, 0, 1 }, new[] { PlayerPrefs.GetInt("DAY_FREE_ENERGY"), PlayerPrefs.GetInt("TODAY_SHARE_ENERGY_PYQ"), PlayerPrefs.GetInt("TODAY_SHARE_ENERGY_HY") });
        PlayerPrefs.SetInt("DAY_FREE_ENERGY", 4);
        StandIn.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("DAY_FREE_ENERGY"));
    }
}
