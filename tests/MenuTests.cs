/*
 * Checks the menu scenes through the Play harness, plus one test that runs the game as its own
 * process. Tests load a level, click controller methods or send keys and touches, then assert on
 * the next Level, Variables and saved values. Count checks how often an entry such as a scene load
 * was logged, so some asserts rest on how many loads a test has made.
 */
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// The splash is still up at 1.9 s and the menu is up by 2.1 s.
    /// </summary>
    [Fact]
    public void SplashLoadsTheMenuAfterTwoSeconds()
    {
        Load(0);
        Host.Wait(1.9f);
        Assert.Equal(0, Level);
        Host.Wait(0.2f);
        Assert.Equal(1, Level);
    }

    /// <summary>
    /// Runs the assembly holding Scenes under dotnet, with HOME set to the given folder so its
    /// prefs are saved there. It waits 2.5 s, past the 2 s splash, before show. It closes input and
    /// reads all output before WaitForExit, so a full pipe cannot stall the child.
    /// </summary>
    static string RunGame(string home)
    {
        var start = new ProcessStartInfo("dotnet", "\"" + typeof(Scenes).Assembly.Location + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.Environment["HOME"] = home;
        using (Process game = Process.Start(start))
        {
            game.StandardInput.Write("wait 2.5\nshow\nquit\n");
            game.StandardInput.Close();
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            return output;
        }
    }

    /// <summary>
    /// The ID's newline is printed as a backslash and n. The ID is saved with stage 1, and a second
    /// run in the same folder prints the same ID.
    /// </summary>
    [Fact]
    public void FirstRunMakesAGameIdThatARestartKeeps()
    {
        string first = RunGame(folder);
        Match id = Regex.Match(first, @"Net\.ID (\d{10})\\n");
        Assert.True(id.Success, first);
        string saved = File.ReadAllText(Path.Combine(folder, ".card-battle", "playerprefs.json"));
        Assert.Contains("\"GameID\":\"" + id.Groups[1].Value + "\"", saved);
        Assert.Contains("\"currentCampaignStage\":\"1\"", saved);
        Assert.Contains("Net.ID " + id.Groups[1].Value + "\\n", RunGame(folder));
    }

    /// <summary>
    /// The menu is loaded 1 + 6 + 1 = 8 times before the four-finger touch, so a count of 9 means
    /// the touch reloads it once.
    /// </summary>
    [Fact]
    public void MainMenuShowsInfoAndOpensEachScreen()
    {
        Variables.playerMoney = 250;
        SavedVariables.SaveVariables();
        Load(1);
        Assert.Equal("Cash: 250$", Get<Text>("PlayerCash").text);
        Assert.Equal("Ver. 1.0\nRes. 1920x1080\nNet.ID " + Variables.GameID + "\nNotReachable", Get<Text>("GameIDText").text);
        foreach (var (method, scene) in new[] { ("startGame", 2), ("enterKatalog", 4), ("enterMainCampaign", 4), ("enterKarty", 5), ("enterSettings", 3), ("enterHelp", 7) })
        {
            Load(1);
            Host.Click("IndexController", method);
            Assert.Equal(scene, Level);
        }
        Load(1);
        Host.Click("IndexController", "GooglePlayReview");
        Assert.Contains(Engine.log, l => l.StartsWith("url: https://play.google.com/store/apps/details?id="));
        Host.Touch(4);
        Assert.Equal(9, Count("scene: 1 MainMenu"));
        Host.Click("IndexController", "quitGame");
        Assert.True(Engine.quitRequested);
        NoExceptions();
    }

    /// <summary>
    /// The search slides the buttons and title away and changes the globe's spin within 1 s. By 2.1
    /// s it has ended, been saved as False, and loaded the battle.
    /// </summary>
    [Fact]
    public void NetworkSearchSlidesTheMenuAwayAndStartsABattle()
    {
        Load(1);
        float speed = Get<SpinFaster>("MenuGlobe").speed;
        Host.Click("IndexController", "startSearch");
        Assert.True(Variables.isSearching);
        Host.Wait(1f);
        Assert.True(GameObject.Find("MenuButtons").transform.position.x < -2000f);
        Assert.True(GameObject.Find("MenuTitle").transform.position.z > 2000f);
        Assert.NotEqual(speed, Get<SpinFaster>("MenuGlobe").speed);
        Host.Wait(1.1f);
        Assert.False(Variables.isSearching);
        Assert.Equal("False", Saved("isSearching"));
        Assert.Equal(2, Level);

        // Left to run, a sliding object removes itself after 6 s.
        Load(3);
        Variables.isSearching = true;
        Host.Add("Slider", "MoveOutIndex");
        Host.Wait(5.9f);
        Assert.NotNull(GameObject.Find("Slider"));
        Host.Wait(0.2f);
        Assert.Null(GameObject.Find("Slider"));
    }

    /// <summary>
    /// cancelEXIT removes only the panel. On scene 6, a PanelEXIT added by hand leads back to the
    /// menu.
    /// </summary>
    [Fact]
    public void ExitPanelClosesOrGoesToTheMenu()
    {
        Load(1);
        Host.Click("ExitPanel", "cancelEXIT");
        Assert.Null(GameObject.Find("ExitPanel"));
        Assert.NotNull(GameObject.Find("IndexController"));
        Load(6);
        Host.Add("ExitPanel", "PanelEXIT");
        Host.Click("ExitPanel", "enterIndex");
        Assert.Equal(1, Level);
    }

    [Fact]
    public void CatalogueOpensEachScreen()
    {
        foreach (var (method, scene) in new[] { ("startGame", 2), ("enterIndex", 1), ("enterCampaigns", 4), ("enterBossScene", 5), ("enterShopScene", 6), ("enterMaps", 8) })
        {
            Load(7);
            Host.Click("KatalogController", method);
            Assert.Equal(scene, Level);
        }
        Load(4);
        Host.Key("Escape");
        Assert.Equal(1, Level);
        Load(4);
        // Scene 4 has been loaded by enterCampaigns and by two Loads, so a count of 4 means the
        // five-finger touch reloads it once.
        Host.Touch(5);
        Assert.Equal(4, Count("scene: 4 Campaign"));
    }

    /// <summary>
    /// Each link logs a url. Escape from scene 5 goes to campaigns, scene 4, not the menu.
    /// </summary>
    [Fact]
    public void BossSceneMenuAndHistoryLinks()
    {
        Load(5);
        foreach (string link in new[] { "battleListURL", "marshalsListURL", "battlePlansListURL", "napoleonWikiURL" })
            Host.Click("BossSceneController", link);
        Assert.Equal(4, Engine.log.FindAll(l => l.StartsWith("url: http")).Count);
        Host.Touch(5);
        Assert.Equal(2, Count("scene: 5 BossScene"));
        Host.Key("Escape");
        Assert.Equal(4, Level);
        Load(5);
        Host.Click("BossSceneController", "enterIndex");
        Assert.Equal(1, Level);
        Load(5);
        Host.Click("BossSceneController", "enterCampaigns");
        Assert.Equal(4, Level);
    }

    /// <summary>
    /// At stage 2, battle 3 is shut and clicking it throws. Battle 1 is green and battle 2 red. Two
    /// clicks on Battle2 ring the cash sound once, and the battle loads between 1.3 and 1.5 s.
    /// </summary>
    [Fact]
    public void CampaignButtonsFollowTheStageAndStartANormalBattleAfterTheCashSound()
    {
        Variables.GameID = "1234567890";
        Variables.currentCampaignStage = 2;
        SavedVariables.SaveVariables();
        Restart();
        Load(4);
        Button first = Get<Button>("Battle1"), second = Get<Button>("Battle2"), third = Get<Button>("Battle3");
        Assert.True(first.interactable && second.interactable);
        Assert.False(third.interactable);
        Assert.Equal(new Color(0f, 1f, 0f, 1f), first.colors.normalColor);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), second.colors.normalColor);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), second.colors.highlightedColor);
        Assert.Equal(Color.white, Get<Button>("Training").colors.normalColor);

        Assert.Throws<System.ArgumentException>(() => Host.Click("Battle3", "GoBattle"));
        Host.Wait(2f);
        Assert.Equal(0, Count("sound: CashRegister"));
        Assert.Equal(4, Level);
        Host.Click("Battle2", "GoBattle");
        Host.Click("Battle2", "GoBattle");
        Assert.Equal(1, Count("sound: CashRegister"));
        Assert.Equal("AUS", Saved("enemyDeckName"));
        Assert.Equal("2", Saved("currentCampaignBattle"));
        Assert.Equal("Normal", Variables.currentGameType);
        Host.Wait(1.3f);
        Assert.Equal(4, Level);
        Host.Wait(0.2f);
        Assert.Equal(2, Level);
    }

    /// <summary>
    /// A boss battle with 1500 money is refused. With 2500 it charges 2000, leaving 500, and sets
    /// enemy boss health to 50.
    /// </summary>
    [Fact]
    public void TrainingNetworkAndBossButtons()
    {
        Load(4);
        Host.Click("Training", "GoBattle");
        Assert.Equal(2, Level);
        Load(4);
        Host.Click("Network", "GoBattle");
        Assert.True(Variables.isSearching);
        Assert.Equal("Network", Saved("currentGameType"));

        Variables.playerMoney = 1500;
        SavedVariables.SaveVariables();
        Load(5);
        Host.Click("BossBattle1", "GoBattle");
        Host.Wait(2f);
        Assert.Equal(5, Level);
        Assert.Equal(1500, Variables.playerMoney);
        Assert.Equal(0, Count("sound: CashRegister"));

        Variables.playerMoney = 2500;
        Host.Click("BossBattle1", "GoBattle");
        Assert.Equal(500, Variables.playerMoney);
        Assert.Equal("500", Saved("playerMoney"));
        Host.Wait(1.6f);
        Assert.Equal(2, Level);
        Assert.Equal(50, Variables.enemyBossHealth);
    }

    /// <summary>
    /// 125.7 s shows as 2:05, whole seconds only. An empty name changes nothing. Saving the name
    /// Ney twice sets money to 2000000.
    /// </summary>
    [Fact]
    public void SettingsShowStatsAndSaveTheName()
    {
        Variables.totalGameTime = 125.7f;
        Variables.allWinsPlayer = 3;
        Variables.allLostPlayer = 2;
        SavedVariables.SaveVariables();
        Load(3);
        Assert.Equal("<size=50>Wins: 3 Lost:2 Game Time: 2:05\n</size>Napoleon", Get<Text>("ShowNameText").text);

        Host.Type("PlayerNameInput", "Murat");
        Host.Click("SettingsController", "savePlayerName");
        Assert.Equal("Murat", Saved("currentPlayerName"));
        Assert.Equal("Murat", Saved("playerName"));
        Host.Type("PlayerNameInput", "");
        Host.Click("SettingsController", "savePlayerName");
        Assert.Equal("Murat", Variables.currentPlayerName);
        Assert.Equal("Murat", Get<Text>("PlayerNameInput").text);

        Host.Type("PlayerNameInput", "Ney");
        Host.Click("SettingsController", "savePlayerName");
        Host.Click("SettingsController", "savePlayerName");
        Assert.Equal(2000000, Variables.playerMoney);
        Assert.Equal("2000000", Saved("playerMoney"));

        Host.Key("Escape");
        Assert.Equal(1, Level);
        Load(3);
        Host.Click("SettingsController", "returnToIndex");
        Assert.Equal(1, Level);
    }
}
