/*
 * Drives the battle scene, level 2, through the Play harness. Each test sets static Variables,
 * loads the scene, and rewrites dealt cards with Card, Played or EnemyRow so that outcomes follow
 * from chosen numbers. It then feeds drags, taps and waits through Host and asserts on tags,
 * positions, stats and saved values. Played and EnemyRow take the first card of a hand and move it
 * out, so each call uses the next dealt card. Timed events are bracketed between two waits.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : Play
{
    /// <summary>
    /// Middle of a 1920x1080 screen. A drop here lands on the player's row, while a drop at y 100
    /// is sent back to the hand.
    /// </summary>
    static readonly Vector3 Centre = new Vector3(960f, 540f, 0f);

    static GameController Controller { get { return Get<GameController>("GameController"); } }

    static DeckController Deck { get { return Get<DeckController>("DeckController"); } }

    /// <summary>
    /// Overwrites the stats of a card already in the scene and returns the same object so calls can
    /// nest. isBunker is cleared whatever the dealt card had.
    /// </summary>
    static GameObject Card(GameObject card, int fuel, int power, int defence, bool strike = false, bool provoc = false, bool booster = false)
    {
        CardStats stats = Stats(card);
        stats.cardFuel = fuel;
        stats.cardPower = power;
        stats.cardDefence = defence;
        stats.isStrike = strike;
        stats.isProvoc = provoc;
        stats.isBooster = booster;
        stats.isBunker = false;
        return card;
    }

    /// <summary>Drags the first hand card, made free, onto the row.</summary>
    static GameObject Played(int power, int defence, bool strike = true, bool provoc = false, bool booster = false)
    {
        // Fuel 0 lets the drop succeed whatever supply is left. Strike is set only after the drop,
        // so the caller's value is the one the card keeps on the row.
        GameObject card = Card(Tagged("PlayerHand")[0], 0, power, defence, false, provoc, booster);
        DragOnto(card, Centre);
        Assert.Equal("Player", card.tag);
        Stats(card).isStrike = strike;
        Host.Wait(Host.FrameTime);
        return card;
    }

    /// <summary>Lays the first enemy hand card on its row, as the enemy turn does.</summary>
    static GameObject EnemyRow(int power, int defence, bool provoc = false)
    {
        // The card is retagged directly rather than laid by the enemy turn. ArrangeEnemy then
        // places it on the enemy row, which the other tests put at z 1550.
        GameObject card = Card(Tagged("EnemyHand")[0], 1, power, defence, false, provoc);
        card.tag = "Enemy";
        Deck.ArrangeEnemy();
        Host.Wait(Host.FrameTime);
        return card;
    }

    /// <summary>
    /// 65 - 5 cards stay in the enemy deck after five are dealt, and the player deck holds two more
    /// with shopCard2 at 2. The hand is spaced 1900 apart about x 0 at z -5000, and back_position
    /// is lifted to y 150. Commander defences come from the boss healths, 35 and 25. The picture
    /// child is QuadPic101 for SHOP cards, otherwise thisCardQuadPic from its eighth character on.
    /// </summary>
    [Fact]
    public void BattleSetupDealsShuffledDecksWithShopCards()
    {
        Variables.tableNumber = 0;
        Variables.shopCard2 = 2;
        Variables.enemyBossHealth = 25;
        // Random here wraps System.Random, so InitState with a given seed yields a different
        // sequence of numbers than the same seed gives in Unity.
        Variables.playerBossHealth = 35;
        Load(2);
        Assert.Single(Engine.RootObjects(), go => go.name.StartsWith("PlaneTable"));
        Assert.Equal(65 - 5, Deck.enemyDeck.Count);
        Assert.Equal(Deck.enemyDeck.Count + 2, Deck.playerDeck.Count);
        Assert.True(Deck.playerDeck.FindIndex(c => c.cardName == "ShopCard2") < 50);
        GameObject[] hand = Tagged("PlayerHand");
        Assert.Equal(new[] { -3800f, -1900f, 0f, 1900f, 3800f }, hand.Select(c => c.transform.position.x));
        Assert.All(hand, c => Assert.Equal(-5000f, c.transform.position.z));
        Assert.Equal(new Vector3(-3800f, 150f, -5000f), hand[0].GetComponent<DragCard>().back_position);
        Assert.Equal(5, Tagged("EnemyHand").Length);
        Assert.All(Tagged("EnemyHand"), c => Assert.Equal(10000f, c.transform.position.z));
        Assert.Equal(35, Stats(Tagged("Player1")[0]).cardDefence);
        Assert.Equal(25, Stats(Tagged("Enemy1")[0]).cardDefence);
        Assert.NotNull(Tagged("Player1")[0].transform.Find("Boss_Napoleon(Clone)"));
        foreach (GameObject card in hand)
        {
            CardStats stats = Stats(card);
            Assert.Equal(stats.isStrike && !stats.isBooster, stats.StrikeIcon.activeSelf);
            Assert.Equal(stats.isProvoc, stats.ShieldIcon.activeSelf);
            Assert.Equal(stats.cardFuel.ToString(), stats.Text1.text);
            string picture = stats.cardClass == "SHOP" ? "QuadPic101" : stats.thisCardQuadPic.Substring(7);
            Assert.NotNull(card.transform.Find(picture + "(Clone)"));
            Assert.Equal("FrameNormal", card.transform.Find("Frame").GetComponent<SpriteRenderer>().sprite.name);
        }
        NoExceptions();

        Variables.tableNumber = 4;
        SavedVariables.SaveVariables();
        Load(2);
        Assert.Single(Engine.RootObjects(), go => go.name == "PlaneTable4(Clone)");
    }

    /// <summary>
    /// Cost 1 against the starting supply of 1 leaves 0. The card lands at (0, 150, -1550) and
    /// trades DragCard for TapToSelectAndStrike, and the hand drops to four.
    /// </summary>
    [Fact]
    public void PlayingACardUsesFuelAndLetsItStrike()
    {
        Load(2);
        GameObject card = Card(Tagged("PlayerHand")[2], 1, 2, 2);
        DragOnto(card, Centre);
        Assert.Equal("Player", card.tag);
        Assert.Equal(new Vector3(0f, 150f, -1550f), card.transform.position);
        Assert.Equal(0, Controller.currentFuelSupply);
        Assert.NotNull(card.GetComponent<TapToSelectAndStrike>());
        Assert.Null(card.GetComponent<DragCard>());
        Assert.NotNull(GameObject.Find("CardEnterSound(Clone)"));
        Assert.Equal(4, Tagged("PlayerHand").Length);
        NoExceptions();
    }

    /// <summary>
    /// Cost 2 against a supply of 1 fails, and so does a cost-1 drop at screen y 100. Either way
    /// the card returns to its slot at the normal scale, and the supply stays 1.
    /// </summary>
    [Fact]
    public void TooLittleFuelOrADropShortSendsTheCardBack()
    {
        Load(2);
        GameObject card = Card(Tagged("PlayerHand")[1], 2, 2, 2);
        Vector3 slot = card.transform.position;
        DragOnto(card, Centre);
        Assert.Equal("PlayerHand", card.tag);
        Assert.Equal(slot, card.transform.position);
        Assert.Equal(1, Controller.currentFuelSupply);

        Stats(card).cardFuel = 1;
        DragOnto(card, new Vector3(960f, 100f, 0f));
        Assert.Equal("PlayerHand", card.tag);
        Assert.Equal(slot, card.transform.position);
        Assert.Equal(new Vector3(150f, 1f, 210f), card.transform.localScale);
        Assert.Equal(1, Controller.currentFuelSupply);
    }

    /// <summary>
    /// A 3/5 card strikes a 2/4 enemy: the enemy keeps 4 - 3 = 1, the striker keeps 5 - 2 = 3, and
    /// the hit text reads -3. The striker lunges over 500 forward within 0.1 s and is home by 2.1
    /// s.
    /// </summary>
    [Fact]
    public void StrikeTradesPowerForDefenceAndLungesBack()
    {
        Load(2);
        GameObject mine = Played(3, 5);
        GameObject enemy = EnemyRow(2, 4);
        Vector3 home = mine.transform.position;
        DragOnto(mine, OnScreen(enemy));
        Assert.Equal(1, Stats(enemy).cardDefence);
        Assert.Equal(3, Stats(mine).cardDefence);
        Assert.False(Stats(mine).isStrike);
        Assert.Contains(Engine.RootObjects(), go => go.name == "HitText(Clone)" && go.GetComponent<TextMesh>().text == "-3");
        Host.Wait(0.1f);
        Assert.True(mine.transform.position.z > home.z + 500f);
        Host.Wait(2f);
        Assert.True(Vector3.Distance(home, mine.transform.position) < 1f);

        // Used up: a second drag does nothing.
        DragOnto(mine, OnScreen(enemy));
        Assert.Equal(1, Stats(enemy).cardDefence);
        NoExceptions();
    }

    /// <summary>
    /// The provoking guard blocks drags onto the plain card and the commander without spending the
    /// strike, so the later hit on the guard still lands: 5 - 1 = 4. Once the guard is gone and the
    /// strike re-armed, the commander can be hit: 30 - 1 = 29.
    /// </summary>
    [Fact]
    public void ProvokingEnemyCardsShieldTheOthersAndTheCommander()
    {
        Load(2);
        GameObject mine = Played(1, 9);
        GameObject plain = EnemyRow(1, 5);
        GameObject guard = EnemyRow(1, 5, provoc: true);
        GameObject boss = Tagged("Enemy1")[0];
        DragOnto(mine, OnScreen(plain));
        Assert.Equal(5, Stats(plain).cardDefence);
        Assert.False(Stats(plain).canBeAttacked);
        Assert.False(Stats(boss).canBeAttacked);
        DragOnto(mine, OnScreen(boss));
        Assert.Equal(30, Stats(boss).cardDefence);
        DragOnto(mine, OnScreen(guard));
        Assert.Equal(4, Stats(guard).cardDefence);

        Object.Destroy(guard);
        Stats(mine).isStrike = true;
        Host.Wait(0.1f);
        DragOnto(mine, OnScreen(boss));
        Assert.True(Stats(plain).canBeAttacked);
        Assert.Equal(29, Stats(boss).cardDefence);
        Assert.True(Get<HitShakeCamera>("MainCamera").flag);
    }

    /// <summary>
    /// A booster dragged onto an enemy does nothing. Onto the 2/2 ally it adds its own 1/3, giving
    /// 3/5, and the booster is then gone.
    /// </summary>
    [Fact]
    public void ABoosterServicesAnAllyAndCannotStrike()
    {
        Load(2);
        GameObject ally = Played(2, 2, strike: false);
        GameObject booster = Played(1, 3, booster: true);
        GameObject enemy = EnemyRow(1, 5);
        DragOnto(booster, OnScreen(enemy));
        Assert.Equal(5, Stats(enemy).cardDefence);
        DragOnto(booster, OnScreen(ally));
        Assert.Equal(3, Stats(ally).cardPower);
        Assert.Equal(5, Stats(ally).cardDefence);
        Assert.Contains(Engine.RootObjects(), go => go.name == "BoostText(Clone)" && go.GetComponent<TextMesh>().text == "+1/+3");
        Assert.False(booster);
    }

    /// <summary>
    /// Two taps strike the enemy commander, 30 - 4 = 26. A 0.6 s hold enlarges the card to 500 x
    /// 700, and release restores 150 x 210.
    /// </summary>
    [Fact]
    public void QuickSecondTapStrikesTheCommanderAndALongHoldEnlarges()
    {
        Load(2);
        GameObject mine = Played(4, 6);
        GameObject boss = Tagged("Enemy1")[0];
        TapOn(mine);
        TapOn(mine);
        Assert.Equal(26, Stats(boss).cardDefence);
        Assert.False(Stats(mine).isStrike);
        Assert.True(Get<HitShakeCamera>("MainCamera").flag);

        Host.Wait(2f);
        Vector3 p = OnScreen(mine);
        Input.SetMouse(new Vector2(p.x, p.y), true);
        Host.Wait(0.6f);
        Assert.Equal(new Vector3(500f, 1f, 700f), mine.transform.localScale);
        Input.SetMouse(new Vector2(p.x, p.y), false);
        Host.Wait(Host.FrameTime);
        Assert.Equal(new Vector3(150f, 1f, 210f), mine.transform.localScale);
    }

    /// <summary>
    /// With 1 fuel the commander's strike is refused. With 3 it deals 2 (5 to 3), takes 1 (30 to
    /// 29) and leaves 1, so a strike costs 2. Serving the ally (defence 1 to 2) costs 1. A double
    /// tap with 2 fuel lays a 2/1/1 provoking bunker mine and spends both fuel.
    /// </summary>
    [Fact]
    public void CommanderStrikesServicesAndDropsAMineForFuel()
    {
        Load(2);
        GameObject commander = Tagged("Player1")[0];
        GameObject ally = Played(1, 1, strike: false);
        GameObject enemy = EnemyRow(1, 5);
        Stats(commander).isStrike = true;
        Controller.currentFuelSupply = 1;
        DragOnto(commander, OnScreen(enemy));
        Assert.Equal(5, Stats(enemy).cardDefence);
        Host.Wait(0.6f);
        Controller.currentFuelSupply = 3;
        DragOnto(commander, OnScreen(enemy));
        Assert.Equal(3, Stats(enemy).cardDefence);
        Assert.Equal(29, Stats(commander).cardDefence);
        Assert.Equal(1, Controller.currentFuelSupply);

        Stats(commander).isStrike = true;
        Host.Wait(0.6f);
        DragOnto(commander, OnScreen(ally));
        Assert.Equal(2, Stats(ally).cardDefence);
        Assert.Equal(0, Controller.currentFuelSupply);

        Host.Wait(2f);
        Stats(commander).isStrike = true;
        Controller.currentFuelSupply = 2;
        TapOn(commander);
        TapOn(commander);
        GameObject mine = Tagged("Player").Single(c => c != ally);
        Assert.Equal("2 1 1", Stats(mine).cardFuel + " " + Stats(mine).cardPower + " " + Stats(mine).cardDefence);
        Assert.True(Stats(mine).isProvoc && Stats(mine).isBunker);
        Assert.Equal(0, Controller.currentFuelSupply);
        Assert.False(Stats(commander).isStrike);
        NoExceptions();
    }

    /// <summary>
    /// Drawing five into a hand of five keeps seven, yet the deck still shrinks by five. A special
    /// spawn of 9 also caps each row at seven.
    /// </summary>
    [Fact]
    public void HandAndRowHoldAtMostSevenCards()
    {
        Load(2);
        int deck = Deck.playerDeck.Count;
        Deck.SpawnPlayerCards(5);
        Assert.Equal(7, Tagged("PlayerHand").Length);
        Assert.Equal(deck - 5, Deck.playerDeck.Count);
        Deck.SpawnPlayerBossSpecial(9, 2, 1, 1);
        Assert.Equal(7, Tagged("Player").Length);
        Deck.SpawnEnemyBossSpecial(9, 2, 1, 1);
        Assert.Equal(7, Tagged("Enemy").Length);
        Assert.All(Tagged("Enemy"), c => Assert.Equal(1550f, c.transform.position.z));
    }

    /// <summary>
    /// Strike(5, 0) on defence 2 shows 2 - 5 = -3. The card is gone between 0.9 and 1.1 s and pays
    /// 300.
    /// </summary>
    [Fact]
    public void DamageShowsAndKillsAfterASecond()
    {
        Variables.shopCard1 = 2;
        Load(2);
        GameObject enemy = EnemyRow(3, 2);
        Stats(enemy).Strike(5, 0);
        Host.Wait(Host.FrameTime);
        Assert.Equal("-3", Stats(enemy).Text4.text);
        Host.Wait(0.9f);
        Assert.True(enemy);
        Host.Wait(0.2f);
        Assert.False(enemy);
        Assert.Equal(300, Variables.playerMoney);
        Assert.Contains(Engine.RootObjects(), go => go.name == "BonusText(Clone)" && go.GetComponent<TextMesh>().text == "+300");
        Assert.NotNull(GameObject.Find("Burn2(Clone)"));

        // A dying ShopCard1 lowers shopCard1 from 2 to 1 and saves it; the later check shows no
        // second decrement.
        GameObject shop = Played(1, 1);
        Stats(shop).cardName = "ShopCard1";
        Stats(shop).Strike(1, 0);
        Host.Wait(0.1f);
        Assert.Equal(1, Variables.shopCard1);
        Assert.Equal("1", Saved("shopCard1"));
        Host.Wait(1.1f);
        Assert.Equal(1, Variables.shopCard1);

        GameObject commander = Tagged("Player1")[0];
        Stats(commander).Strike(21, 0);
        Host.Wait(Host.FrameTime);
        Assert.NotNull(commander.transform.Find("Fire1(Clone)"));
    }

    /// <summary>
    /// With a 3 s turn, the turn passes between 2.9 and 3.1 s. Only the 1-fuel striker is
    /// affordable, so it alone is laid. Affordable hand cards show green on the player's turn only.
    /// The striker hits for 30 - 2 = 28. The next turn brings round 2, fuel 2, a sixth hand card,
    /// and the striker re-armed.
    /// </summary>
    [Fact]
    public void TurnsPassWithTheClockAndTheEnemyLaysAndStrikes()
    {
        Variables.turnTime = 3;
        SavedVariables.SaveVariables();
        Load(2);
        Assert.Equal(1, Controller.currentFuelSupply);
        Assert.True(Variables.isPlayerTurn);
        GameObject[] enemyHand = Tagged("EnemyHand");
        foreach (GameObject card in enemyHand) Card(card, 9, 1, 1);
        GameObject striker = Card(enemyHand[1], 1, 2, 3, strike: true);
        GameObject cheap = Card(Tagged("PlayerHand")[0], 1, 1, 1);
        Host.Wait(Host.FrameTime);
        Assert.Equal(new Color(0f, 1f, 0f), cheap.GetComponent<Renderer>().material.color);
        Host.Wait(2.9f);
        Assert.True(Variables.isPlayerTurn);
        Host.Wait(0.2f);
        Assert.False(Variables.isPlayerTurn);
        Host.Wait(1.1f);
        Assert.Equal("Enemy", striker.tag);
        Assert.Equal(1550f, striker.transform.position.z);
        Assert.Equal(4, Tagged("EnemyHand").Length);
        Assert.Equal(new Color(0f, 1f, 0f, 0.5f), striker.GetComponent<Renderer>().material.color);
        Assert.Equal(new Color(0f, 0f, 0f, 0f), cheap.GetComponent<Renderer>().material.color);
        Host.Wait(1f);
        Assert.Equal(28, Stats(Tagged("Player1")[0]).cardDefence);
        Assert.False(Stats(striker).isStrike);
        Assert.True(striker.GetComponent<EnemyMoveStrike>().flag);
        Host.Wait(1.1f);
        Assert.True(Variables.isPlayerTurn);
        Assert.Equal(2, Variables.currentRoundPlayer);
        Assert.Equal(2, Variables.currentRoundEnemy);
        Assert.Equal(2, Controller.currentFuelSupply);
        Assert.Equal(6, Tagged("PlayerHand").Length);
        Assert.True(Stats(striker).isStrike);
        Assert.Equal(1550f, striker.transform.position.z, 1);
        Assert.Equal("0:06", Get<Text>("TimeText").text);
        NoExceptions();
    }

    /// <summary>
    /// Sent from z 1550 towards z -1550, the striker reaches about -1550 by 0.3 s and is back at
    /// 1550 a second later.
    /// </summary>
    [Fact]
    public void AStrikeReachesATargetAsFarFromTheCentreAsTheStriker()
    {
        Load(2);
        GameObject striker = Host.Add("Striker", "EnemyMoveStrike");
        striker.transform.position = new Vector3(1000f, 200f, 1550f);
        Host.Wait(Host.FrameTime);
        striker.GetComponent<EnemyMoveStrike>().MoveStrike(new Vector3(-1000f, 0f, -1550f));
        Host.Wait(0.3f);
        Assert.InRange(striker.transform.position.z, -1551f, -1549f);
        Host.Wait(1f);
        Assert.False(striker.GetComponent<EnemyMoveStrike>().flag);
        Assert.InRange(striker.transform.position.z, 1549f, 1551f);
    }

    /// <summary>
    /// The only affordable striker, a 2/9, hits the provoking 1/5 rather than the commander: guard
    /// 5 - 2 = 3, striker 9 - 1 = 8.
    /// </summary>
    [Fact]
    public void EnemyStrikersGoForProvokingPlayerCardsFirst()
    {
        Variables.turnTime = 1;
        SavedVariables.SaveVariables();
        Load(2);
        foreach (GameObject card in Tagged("EnemyHand")) Card(card, 9, 1, 1);
        GameObject striker = Card(Tagged("EnemyHand")[0], 1, 2, 9, strike: true);
        GameObject guard = Played(1, 5, provoc: true);
        Host.Wait(4f);
        Assert.Equal("Enemy", striker.tag);
        Assert.Equal(3, Stats(guard).cardDefence);
        Assert.Equal(30, Stats(Tagged("Player1")[0]).cardDefence);
        Assert.Equal(8, Stats(striker).cardDefence);
    }

    /// <summary>
    /// Enemy health 2 taken by Strike(2, 0) wins the battle. That counts one win, pays the 1000
    /// bonus and raises stage 2 to 3. A second GameOver(true) adds no win. Scene 4 follows between
    /// 2.8 and 3.0 s.
    /// </summary>
    [Fact]
    public void BeatingTheEnemyCommanderWinsAndAdvancesTheCampaign()
    {
        Variables.GameID = "1234567890";
        Variables.currentCampaignStage = 2;
        Variables.currentCampaignBattle = 2;
        Variables.currentGameBonus = 1000;
        Variables.enemyBossHealth = 2;
        Load(2);
        GameObject boss = Tagged("Enemy1")[0];
        Stats(boss).Strike(2, 0);
        Host.Wait(1.1f);
        Assert.Equal(1, Variables.allWinsPlayer);
        Assert.Equal(1000, Variables.playerMoney);
        Assert.Equal(3, Variables.currentCampaignStage);
        Assert.Equal("3", Saved("currentCampaignStage"));
        Assert.Equal("1", Saved("allWinsPlayer"));
        Get<GameController>("GameController").GameOver(true);
        Assert.Equal(1, Variables.allWinsPlayer);
        Host.Wait(2.8f);
        Assert.Equal(2, Level);
        Host.Wait(0.2f);
        Assert.Equal(4, Level);

        // Losing battle 1 counts one loss and leaves the stage at 3.
        Variables.currentCampaignBattle = 1;
        Load(2);
        Stats(Tagged("Player1")[0]).Strike(40, 0);
        Host.Wait(1.1f);
        Assert.Equal(1, Variables.allLostPlayer);
        Assert.Equal(3, Variables.currentCampaignStage);
        Assert.Equal("1", Saved("allLostPlayer"));
        Host.Wait(3.5f);
        Assert.Equal(4, Level);
    }

    /// <summary>
    /// Zoom takes the camera to about z -4500 with size 3500; ResetCam restores z 0 and size 5000
    /// while the toggle stays on. A shake settles back at (0, 5000, 0) within 0.4 s, and the
    /// board's flash fades by 0.5 s.
    /// </summary>
    [Fact]
    public void BattleCameraZoomsResetsShakesAndTheBoardFlashes()
    {
        Load(2);
        Transform camera = GameObject.Find("MainCamera").transform;
        Camera lens = Get<Camera>("MainCamera");
        Host.Toggle("ZoomToggle");
        Host.Wait(1f);
        Assert.InRange(camera.position.z, -4510f, -4490f);
        Assert.InRange(lens.orthographicSize, 3490f, 3510f);
        Host.Click("MainCamera", "ResetCam");
        Host.Wait(1f);
        Assert.True(Get<Toggle>("ZoomToggle").isOn);
        Assert.InRange(camera.position.z, -10f, 10f);
        Assert.InRange(lens.orthographicSize, 4990f, 5010f);

        Get<HitShakeCamera>("MainCamera").ShakeCamera(3);
        Host.Wait(0.1f);
        Assert.NotEqual(new Vector3(0f, 5000f, 0f), camera.position);
        Host.Wait(0.3f);
        Assert.Equal(new Vector3(0f, 5000f, 0f), camera.position);
        Assert.False(Get<HitShakeCamera>("MainCamera").flag);

        Host.Click("Board", "HitBoard");
        Host.Wait(0.1f);
        Assert.NotEqual(Color.white, GameObject.Find("Board").GetComponent<Renderer>().material.color);
        Host.Wait(0.4f);
        Assert.False(Get<HitRedBoard>("Board").flag);
        Assert.InRange(GameObject.Find("Board").GetComponent<Renderer>().material.color.g, 0.99f, 1f);
    }
}
