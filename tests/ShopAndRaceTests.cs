/*
 * Drives whole scenes: the shop, the HUD, music and voices, the tank race with its bet and exit
 * panel, and the analytics request. State is seeded through Variables and RunTime. Where a scene
 * must read that state on load, SaveVariables writes it first. Assertions read UI text, the log,
 * PlayerPrefs and Level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopAndRaceTests : Play
{
    [Fact]
    public void ShopSellsCardsUpToFiveWithACoolDown()
    {
        // Each card costs 2000: 5000 becomes 3000 after the first buy and 1000 after the second,
        // and every buy saves money and count and plays Coins.
        Variables.playerMoney = 5000;
        SavedVariables.SaveVariables();
        Load(6);
        Host.Click("ShopButton1", "buyCard");
        Assert.Equal(1, Variables.shopCard1);
        Assert.Equal("3000", Saved("playerMoney"));
        Assert.Equal("1", Saved("shopCard1"));
        Assert.Equal("In deck: 1\nCard price", Get<Text>("InStock1").text);
        // A click 3.4 s after a buy is ignored; one 3.5 s after it goes through.
        Host.Wait(3.4f);
        Host.Click("ShopButton1", "buyCard");
        Assert.Equal(1, Variables.shopCard1);
        Host.Wait(0.1f);
        Host.Click("ShopButton1", "buyCard");
        Assert.Equal(2, Variables.shopCard1);
        Assert.Equal(1000, Variables.playerMoney);
        Assert.Equal(2, Count("sound: Coins"));
        // With 1000 left, ShopButton4 sells nothing.
        Host.Click("ShopButton4", "buyCard");
        Assert.Equal(0, Variables.shopCard4);

        // At five cards the button neither sells nor charges, and its label shows MAX.
        Variables.shopCard2 = 5;
        Variables.playerMoney = 100000;
        Host.Click("ShopButton2", "buyCard");
        Assert.Equal(5, Variables.shopCard2);
        Assert.Equal(100000, Variables.playerMoney);
        Assert.Equal("In deck: 5\nMAX !!!", Get<Text>("InStock2").text);

        // Only saved values survive Restart: the count of 2 and the 1000 from the last buy, not
        // the unsaved changes above.
        Restart();
        Load(6);
        Assert.Equal("In deck: 2\nCard price", Get<Text>("InStock1").text);
        Assert.Equal("1000Fr", Get<Text>("CashText").text);
    }

    [Fact]
    public void HudShowsCashAndTimeAndPulsesWhenBroke()
    {
        Load(6);
        // With no money, the cash label pulses through PingPong; any money stops it.
        Assert.Equal("0Fr", Get<Text>("CashText").text);
        Assert.True(Get<PingPong>("CashText").flag);
        Host.Wait(0.5f);
        Assert.NotEqual(Vector3.one, GameObject.Find("CashText").transform.localScale);
        Variables.playerMoney = 10;
        SavedVariables.SaveVariables();
        Load(6);
        Assert.False(Get<PingPong>("CashText").flag);
        Assert.Equal("10Fr", Get<Text>("CashText").text);

        Variables.totalGameTime = 61f;
        SavedVariables.SaveVariables();
        Load(2);
        // 61 seconds shows as minutes and zero-padded seconds.
        Assert.Equal("1:01", Get<Text>("TimeText").text);

        Load(3);
        GameObject button = Host.Add("Button", "Button", "ButtonInteractable");
        button.GetComponent<Button>().interactable = false;
        Host.Wait(Host.FrameTime);
        Assert.True(button.GetComponent<Button>().interactable);
    }

    [Fact]
    public void MusicCyclesTracksAndVoicesPlayAtARandomPitch()
    {
        Load(1);
        // The first toggle starts one of Track1 to Track3. Each later off-and-on pair logs a stop
        // with no clip and plays the next track, wrapping from 8 to 1, so eight pairs land back on
        // the first.
        Host.Toggle("MusicToggle");
        string first = Engine.log.Last();
        Assert.Matches("^sound: Track[123]$", first);
        for (int i = 0; i < 8; i++)
        {
            Host.Toggle("MusicToggle");
            Host.Toggle("MusicToggle");
        }
        Assert.Equal(first, Engine.log.Last());
        Assert.Equal(8, Count("sound: stop (no clip)"));
        int track = first.Last() - '0';
        Assert.Equal("sound: Track" + (track % 8 + 1), Engine.log[Engine.log.IndexOf(first) + 2]);

        GameObject voice = new GameObject("Voice");
        voice.AddComponent<AudioSource>();
        RandomTalkingDE talk = voice.AddComponent<RandomTalkingDE>();
        talk.audioClip1 = talk.audioClip2 = talk.audioClip3 = talk.audioClip4 = talk.audioClip5 = new AudioClip("Voice", 1f);
        talk.audioClip6 = talk.audioClip7 = talk.audioClip8 = talk.audioClip9 = talk.audioClip1;
        voice.AddComponent<AudioPitch>();
        // All nine clips are one clip, so exactly one Voice play is counted; AudioPitch sets a
        // pitch within 0.8 to 1.09.
        Host.Wait(Host.FrameTime);
        Assert.Equal(1, Count("sound: Voice"));
        Assert.InRange(voice.GetComponent<AudioSource>().pitch, 0.8f, 1.09f);

        GameObject register = Host.Add("Register", "AudioSource", "CashRegisterSound");
        register.GetComponent<CashRegisterSound>().audioClip1 = new AudioClip("Till", 1f);
        register.GetComponent<CashRegisterSound>().cashRegisterSound();
        Assert.Equal("sound: Till", Engine.log.Last());
        Assert.InRange(register.GetComponent<AudioSource>().pitch, 0.8f, 1.09f);
    }

    string RunRace(string bet)
    {
        // Engine, statics and the seed 3 are reset on every run, so the same race replays and the
        // next run can bet on its winner.
        Engine.Reset();
        Restart();
        UnityEngine.Random.InitState(3);
        Variables.currentBetTank = bet;
        RunTime.betCash = 50;
        Variables.playerMoney = 100;
        SavedVariables.SaveVariables();
        Load(9);
        Assert.Equal(bet + "\n50$ pays 4:1", Get<Text>("BetText").text);
        Assert.False(GameObject.Find("TankRace").GetComponent<TankRace>().exitPanel.activeSelf);
        Host.Click("TankRace", "startRaceButton");
        Assert.Null(GameObject.Find("StartButton"));
        Host.Wait(1.5f);
        Assert.StartsWith("1. ", Get<Text>("InfoText").text);
        // Escape during the race stays in level 9.
        Host.Key("Escape");
        Assert.Equal(9, Level);
        TankRace race = Get<TankRace>("TankRace");
        // Waits at most 60 s of game time, in half-second steps.
        for (int i = 0; i < 120 && !race.isRaceFinshed; i++) Host.Wait(0.5f);
        Assert.True(race.isRaceFinshed);
        // The winner is past x = -450, InfoText names it after "1. ", and DistanceText shows the
        // camera x plus 450.
        Assert.True(GameObject.Find(race.winnerName).transform.position.x < -450f);
        Assert.Equal(race.winnerName, Get<Text>("InfoText").text.Split('\n')[0].Substring(3).Trim());
        Assert.Equal(Get<Camera>("MainCamera").transform.position.x + 450, float.Parse(Get<Text>("DistanceText").text.Split(' ')[0]), 0);
        Host.Wait(4.6f);
        return race.winnerTank;
    }

    [Fact]
    public void TankRaceFindsAWinnerAndPaysABetFourfold()
    {
        string winner = RunRace("none");
        TankRace race = Get<TankRace>("TankRace");
        Assert.Equal(race.winnerName + "\nWins Race!", Get<Text>("ScreenText").text);
        // Without a matching bet the money stays 100; with one, it becomes 300 and is saved, the
        // 200 prize of 50 at 4:1.
        Assert.Equal(100, Variables.playerMoney);
        Assert.Equal(winner, RunTime.currentRaceWinner);

        Assert.Equal(winner, RunRace(winner));
        Assert.Equal(300, Variables.playerMoney);
        Assert.Equal("300", Saved("playerMoney"));
        Assert.EndsWith("\nPrize 200$", Get<Text>("ScreenText").text);
        // 6.6 s later the exit panel opens and the race audio is turned down. After cancelling it,
        // Escape goes to level 3, while enterIndex goes to level 0.
        Host.Wait(6.6f);
        Assert.True(Get<TankRace>("TankRace").exitPanel.activeSelf);
        Assert.True(Get<TankRace>("TankRace").audio.volume < 1f);
        Host.Click("ExitPanel", "cancelEXIT");
        Host.Key("Escape");
        Assert.Equal(3, Level);

        Load(9);
        Host.Click("TankRace", "enterIndex");
        Assert.Equal(0, Level);
    }

    [Fact]
    public void ApplauseToggleStartsAndStopsTheCrowd()
    {
        Load(9);
        // The toggle starts all four crowd sources, and a second toggle stops them.
        Host.Toggle("ApplauseToggle");
        Assert.All(GameObject.Find("Applause").GetComponents<AudioSource>(), a => Assert.True(a.isPlaying));
        Assert.Equal(4, Engine.log.Count(l => l.StartsWith("sound: play Crowd")));
        Host.Toggle("ApplauseToggle");
        Assert.All(GameObject.Find("Applause").GetComponents<AudioSource>(), a => Assert.False(a.isPlaying));
    }

    [Fact]
    public void AnalyticsSendsTheStatsRequest()
    {
        Variables.GameID = "0123456789";
        Variables.playerMoney = 70;
        Variables.playerName = "Jean Lannes";
        Variables.allWinsPlayer = 4;
        Variables.allLostPlayer = 1;
        Load(6);
        // The request carries the game id, scene name, money, the player name with its space
        // encoded, and wins and losses as 4-1.
        Host.Add("Analytics", "Goog411Analytics");
        Host.Click("Analytics", "Refresh");
        Assert.Contains("request: http://www.analytics.example/new/rejestrator.php?SPREF=YOUR_SITE_ID,0123456789,Shop,70&SP_IP=&Telefon=Jean+Lannes&Tagi=4-1&Reklama=Normal", Engine.log);
    }
}
