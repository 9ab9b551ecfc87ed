/*
 * Checks the start screen, the sound toggle, the remove-ads button, the garage and the level menu
 * through Game's commands. Every test begins with Start, either directly or through ToGarage or
 * ToMenu, so prices and unlocks depend only on the prefs the test writes. The unlock test leaves
 * the environment panel and comes back after writing prefs, so that the buttons are read again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void StartScreenShowsTheLoadingPanelThenTheMainPanelAndPlayOpensTheGarage()
    {
        Start();
        Assert.True(Shown("Loadingpanel"));
        Assert.False(Shown("MainPanel"));
        // At 2.9 s the main panel is still hidden and at 3.1 s it shows, which is why the other
        // paths begin with wait 3.
        Run("wait 2.9");
        Assert.False(Shown("MainPanel"));
        Run("wait 0.2");
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("Loadingpanel"));
        Run("play");
        Assert.Equal("Garage", Scene);
    }

    [Fact]
    public void SoundButtonMutesAndUnmutesAndANewStartRestoresASavedMute()
    {
        Start();
        Run("musicOnff");
        Assert.Equal(0, AudioListener.volume);
        // The Sound pref is 1 while muted and 2 while sound is on.
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.True(Shown("soundOff"));
        Run("musicOnff");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(2, PlayerPrefs.GetInt("Sound"));
        Assert.True(Shown("soundOn"));

        Run("musicOnff");
        // Relaunch resets the volume to 1 and keeps the prefs, so a volume of 0 afterwards can
        // only come from the saved mute.
        Relaunch();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("soundOff"));
        Assert.False(Shown("soundOn"));
    }

    [Fact]
    public void RemoveAdsButtonIsShownWhileAdsAreNotUnlockedAndItsScreenIsNotInTheBuild()
    {
        Start();
        Assert.True(Shown("removeADSButton"));
        // The scene it asks for has no layout, so LoadScene logs its complaint and the scene stays
        // Loading.
        Run("onClick");
        Assert.Equal("Loading", Scene);
    }

    [Fact]
    public void GarageTurnsNextOffAndShowsThePriceWhileABusIsUnbought()
    {
        ToGarage();
        var next = Find("nextBtn").GetComponent<Button>();
        Run("Bus2");
        // An unbought bus turns next off and shows its price, and pressing next anyway keeps the
        // Garage scene; Bus1 needs no purchase.
        Assert.False(next.interactable);
        Assert.True(Shown("Bus2Cash"));
        Assert.Equal(2, GarageControl.BusSelect);
        Run("next");
        Assert.Equal("Garage", Scene);
        Run("Bus3");
        Assert.True(Shown("Bus3Cash"));
        Assert.False(Shown("Bus2Cash"));
        Assert.Equal(3, GarageControl.BusSelect);
        Run("Bus1");
        Assert.True(next.interactable);
        Assert.False(Shown("Bus3Cash"));
        Assert.Equal(1, GarageControl.BusSelect);
        Run("next");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void GaragePurchaseSpendsTheSavedScoreOnlyWhenItIsEnough()
    {
        ToGarage();
        PlayerPrefs.SetInt("Score", 999);
        // 999 is one short of the 1000 price, so the score and the Bus2Buy flag stay unchanged.
        Run("Bus2", "Bus2Buy");
        Assert.Equal(999, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("Bus2Buy"));
        Assert.False(Find("nextBtn").GetComponent<Button>().interactable);

        PlayerPrefs.SetInt("Score", 1500);
        Run("Bus2Buy");
        // 1500 minus 1000 leaves 500, which is saved, shown in the score text and lets next be
        // pressed.
        Assert.Equal(500, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bus2Buy"));
        Assert.Equal("500", Find("score").GetComponent<Text>().text);
        Assert.True(Find("nextBtn").GetComponent<Button>().interactable);
        Assert.False(Shown("Bus2Cash"));
    }

    [Fact]
    public void MenuUnlocksEveningAfterLevel3AndEachLevelAfterTheOneBefore()
    {
        ToMenu();
        Assert.False(Find("Eveningbtn").GetComponent<Button>().interactable);
        // LevelButtons[i] follows Level{i+1}Comlt, so with nothing complete even index 0 is locked
        // and choosing level 2 stays in Menu.
        Assert.False(Find("LevelButtons[0]").GetComponent<Button>().interactable);
        Assert.True(Shown("LevelLockImage[0]"));
        Run("OnLevelSelection 2");
        Assert.Equal("Menu", Scene);

        PlayerPrefs.SetInt("Level1Comlt", 1);
        PlayerPrefs.SetInt("Level3Comlt", 1);
        Run("BackEnvironment", "next");
        // With Level1 and Level3 complete, Evening and indices 0 and 2 open, while NightBtn and
        // index 1 stay locked.
        Assert.True(Find("Eveningbtn").GetComponent<Button>().interactable);
        Assert.False(Shown("evening"));
        Assert.False(Find("NightBtn").GetComponent<Button>().interactable);
        Assert.True(Find("LevelButtons[0]").GetComponent<Button>().interactable);
        Assert.False(Shown("LevelLockImage[0]"));
        Assert.False(Find("LevelButtons[1]").GetComponent<Button>().interactable);
        Assert.True(Find("LevelButtons[2]").GetComponent<Button>().interactable);
    }

    [Fact]
    public void ChoosingAnEnvironmentAndALevelOpensThatLevel()
    {
        Start();
        PlayerPrefs.SetInt("Level2Comlt", 1);
        Run("wait 3", "play", "Bus1", "next", "OnEnvirnmentSelected 1");
        Assert.Equal(1, GameManagMtn.Envirnment);
        Assert.False(Shown("EnvironmentSelection"));
        Assert.True(Shown("levelSelectionPanel"));
        Run("OnLevelSelection 3");
        // Level2Comlt lets level 3 be chosen; it is saved as the Level pref and leaves only
        // LevelStation index 2 active.
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Mountain", Scene);
        var manager = Get<GameManagMtn>();
        for (int i = 0; i < manager.LevelStation.Length; i++)
        {
            Assert.Equal(i == 2, manager.LevelStation[i].activeSelf);
        }
        Assert.True(manager.InstructionPnl.activeSelf);
        Assert.True(manager.InstructionPanels[2].activeSelf);
        Assert.False(manager.InstructionPanels[0].activeSelf);
    }
}
