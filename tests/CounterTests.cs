/*
 * Checks the scripts that copy stored PlayerPrefs values into widgets. Each test builds objects
 * with the components a script needs, runs frames through the Scene helpers, and then reads back
 * text, the sound played, animator flags or which objects are active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CounterTests : Scene
{
    [Fact]
    public void CountersShowTheStoredCountAndAnimateAChange()
    {
        // Jewel feeds the animated RefreshValue counter and Ring feeds the plain NewBagPackScript
        // counter, so the two texts checked below are expected to differ.
        PlayerPrefs.SetInt("Jewel", 5);
        PlayerPrefs.SetInt("Ring", 3);
        GameObject go = new GameObject("Jewel", typeof(Text), typeof(Animator), typeof(AudioSource));
        go.AddComponent<RefreshValue>().RefreshName = "Jewel";
        GameObject bag = new GameObject("Ring", typeof(Text));
        bag.AddComponent<NewBagPackScript>().StrName = "Ring";
        StandIn.Frame();
        Animator animator = go.GetComponent<Animator>();
        Assert.Equal("5", go.GetComponent<Text>().text);
        Assert.True(go.GetComponent<AudioSource>().isPlaying);
        Assert.True(animator.GetBool("Open"));
        Assert.Equal("3", bag.GetComponent<Text>().text);

        // Once the frame carrying 1.2 seconds has run, Open must be off again. Changing the stored
        // count afterwards must update the text and set Open once more.
        Frames(1, 1.2f);
        Assert.False(animator.GetBool("Open"));
        PlayerPrefs.SetInt("Jewel", 7);
        StandIn.Frame();
        Assert.Equal("7", go.GetComponent<Text>().text);
        Assert.True(animator.GetBool("Open"));
    }

    [Fact]
    public void ScoreShowsTheScoreAndPlaysItsSoundWhenItChanges()
    {
        GameObject sound = new GameObject("SoundManager", typeof(AudioSource));
        // Two clips are given and the expected clip is the second one, so the sound that plays is
        // not simply the first entry.
        sound.AddComponent<SoundManager>().clips = new[] { new AudioClip { name = "Coin" }, new AudioClip { name = "Score_Changed" } };
        GameObject go = new GameObject("score_txt", typeof(Text), typeof(Animator), typeof(Score));
        GlobalScript.g_score = 0;
        StandIn.Frame();
        GlobalScript.g_score = 40;
        FramesUntil(11);
        Assert.Equal("40", go.GetComponent<Text>().text);
        Assert.Equal("Score_Changed", sound.GetComponent<AudioSource>().clip.name);
        Assert.True(go.GetComponent<Animator>().GetBool("Open"));
    }

    [Fact]
    public void HeroSelectionClearsTheBoostsAndShowsTheChosenOnes()
    {
        // Atk is stored as chosen before the first frame, yet all three markers end up hidden, so
        // that frame clears the stored boosts. SetShowNums then reflects only the flag set
        // afterwards.
        PlayerPrefs.SetInt("HeroUseAddAtk", 1);
        GameObject atk = new GameObject("Atk"), def = new GameObject("Def"), spd = new GameObject("Spd");
        HeroSelShowNum show = new GameObject("HeroSel").AddComponent<HeroSelShowNum>();
        show.txtAtk = atk;
        show.txtDef = def;
        show.txtSpd = spd;
        StandIn.Frame();
        Assert.Equal(new[] { false, false, false }, new[] { atk.activeSelf, def.activeSelf, spd.activeSelf });
        PlayerPrefs.SetInt("HeroUseAddDef", 1);
        show.SetShowNums();
        Assert.Equal(new[] { false, true, false }, new[] { atk.activeSelf, def.activeSelf, spd.activeSelf });
    }
}
