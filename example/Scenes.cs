/*
 * Builds every scene and prefab in code and registers them with the engine under the scene indexes
 * the scripts load. Register runs once. It makes the two card prefabs and the floating-text
 * prefabs and stores them in Resources. It then binds each scene index to a builder method. Each
 * builder makes a main camera and the controllers the scene needs, and fills their public fields
 * with labels, clips, toggles and child objects. The engine calls a builder each time its scene
 * loads, so every load starts with fresh objects while the prefabs persist.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes and prefabs, built in code: only the objects, components and field values
/// that the scripts find, fetch or dereference. There is no art; what else the scripts load is a
/// blank placeholder.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Guards Register so that a second call neither builds duplicate prefabs nor re-registers the
    /// scenes.
    /// </summary>
    static bool registered;

    public static void Register()
    {
        if (registered) return;
        registered = true;
        // These cards are never placed in a scene. They exist only to be stored as prefabs, the
        // second argument deciding whether the enemy scripts are added.
        GameObject cardPL = Card("KartaPL", false);
        GameObject cardEN = Card("KartaEN", true);
        // Each card is registered under a bare name and under a folder path, so a load by either
        // name returns the same prefab object.
        Resources.Register("KartaPL", cardPL);
        Resources.Register("KartaEN", cardEN);
        Resources.Register("PrefabsPlayer/KartaPL", cardPL);
        Resources.Register("PrefabsEnemy/KartaEN", cardEN);
        foreach (string name in new[] { "HitText", "BoostText", "BonusText" })
        {
            GameObject text = Make(name);
            text.AddComponent<TextMesh>();
            // Each floating text carries a DestroyByTime with a lifetime of 1.5 seconds.
            text.AddComponent<DestroyByTime>().lifetime = 1.5f;
            Resources.Register(name, text);
        }
        // The indexes match the numbers the scripts pass to Application.LoadLevel; GameController
        // loads 4 after a battle, which builds Campaign.
        Engine.RegisterScene(0, "Splash", Splash);
        Engine.RegisterScene(1, "MainMenu", MainMenu);
        Engine.RegisterScene(2, "Battle", Battle);
        Engine.RegisterScene(3, "Settings", Settings);
        Engine.RegisterScene(4, "Campaign", Campaign);
        Engine.RegisterScene(5, "BossScene", BossScene);
        Engine.RegisterScene(6, "Shop", Shop);
        Engine.RegisterScene(7, "Help", Help);
        Engine.RegisterScene(8, "Maps", Maps);
        Engine.RegisterScene(9, "TankRace", Race);
    }

    static GameObject Make(string name)
    {
        return new GameObject(name);
    }

    /// <summary>
    /// With a zero local position the child sits exactly at its parent's position.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = Make(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    static Text Label(string name)
    {
        return Make(name).AddComponent<Text>();
    }

    static AudioClip Clip(string name, float length)
    {
        return new AudioClip(name, length);
    }

    /// <summary>A toggle that calls the listener when flipped.</summary>
    static Toggle Switch(string name, bool on, Action listener)
    {
        Toggle toggle = Make(name).AddComponent<Toggle>();
        toggle.isOn = on;
        // The listener ignores the new value, so the toggled script reads isOn itself.
        toggle.onValueChanged.AddListener(on => listener());
        return toggle;
    }

    static Camera MainCamera(Vector3 position, float size)
    {
        GameObject go = Make("MainCamera");
        // The tag is what lets Camera.main find this camera. Host.Show and the engine's mouse
        // handling both rely on it.
        go.tag = "MainCamera";
        go.transform.position = position;
        Camera camera = go.AddComponent<Camera>();
        camera.orthographicSize = size;
        return camera;
    }

    /// <summary>A card 1500 x 2100 with its icons, labels, explosion and frame sprite.</summary>
    static GameObject Card(string name, bool enemy)
    {
        GameObject card = Make(name);
        card.transform.position = new Vector3(0f, 150f, 0f);
        card.transform.localScale = new Vector3(150f, 1f, 210f);
        card.AddComponent<BoxCollider>().size = new Vector3(10f, 1f, 10f);
        card.AddComponent<Renderer>();
        CardStats stats = card.AddComponent<CardStats>();
        stats.ShieldIcon = Child(card, "ShieldIcon");
        stats.StrikeIcon = Child(card, "StrikeIcon");
        stats.ServiceIcon = Child(card, "ServiceIcon");
        stats.BunkerIcon = Child(card, "BunkerIcon");
        stats.Explo1 = Child(card, "Explo1");
        // The explosion child starts inactive until a script turns it on.
        stats.Explo1.SetActive(false);
        stats.Text1 = Child(card, "FuelText").AddComponent<TextMesh>();
        stats.Text2 = Child(card, "PowerText").AddComponent<TextMesh>();
        stats.Text3 = Child(card, "NameText").AddComponent<TextMesh>();
        stats.Text3a = Child(card, "NameText2").AddComponent<TextMesh>();
        stats.Text3b = Child(card, "NameText3").AddComponent<TextMesh>();
        stats.Text4 = Child(card, "DefenceText").AddComponent<TextMesh>();
        card.AddComponent<ColorCardStatus>();
        GameObject frame = Child(card, "Frame");
        frame.AddComponent<SpriteRenderer>();
        SpriteChooser chooser = frame.AddComponent<SpriteChooser>();
        chooser.sprit1 = new Sprite { name = "FrameNormal" };
        chooser.sprit2 = new Sprite { name = "FrameElite" };
        // Only enemy cards get EnemyMoveStrike, which GameController.EnemyTurn calls on every
        // striking enemy card, along with TapHoldScaleUp.
        if (enemy)
        {
            card.AddComponent<TapHoldScaleUp>();
            card.AddComponent<EnemyMoveStrike>();
        }
        return card;
    }

    static void Splash()
    {
        MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        Make("LoadIndex").AddComponent<LoadIndex>();
    }

    /// <summary>
    /// Shared by MainMenu and Campaign: the LoadLevel script with its labels, two clips and an
    /// AudioSource on the same object.
    /// </summary>
    static void IndexController()
    {
        GameObject index = Make("IndexController");
        index.AddComponent<AudioSource>();
        LoadLevel menu = index.AddComponent<LoadLevel>();
        menu.gameIDText = Label("GameIDText");
        menu.searchText = Label("SearchText");
        menu.playerCash = Label("PlayerCash");
        menu.audioClip1 = Clip("MenuClick", 0.5f);
        menu.audioClip2 = Clip("Searching", 2f);
    }

    static void MainMenu()
    {
        Camera camera = MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        IndexController();
        MoveOutIndex buttons = Make("MenuButtons").AddComponent<MoveOutIndex>();
        buttons.mainCamera = camera;
        buttons.endPoint = new Vector3(-1000f, 0f, 0f);
        MoveOutIndex title = Make("MenuTitle").AddComponent<MoveOutIndex>();
        title.mainCamera = camera;
        title.endPoint = new Vector3(0f, 0f, 1000f);
        Make("MenuGlobe").AddComponent<SpinFaster>().spin = true;
        GameObject music = Make("Music");
        music.AddComponent<AudioSource>();
        PlayMusic player = music.AddComponent<PlayMusic>();
        player.audioClip1 = Clip("Track1", 120f);
        player.audioClip2 = Clip("Track2", 120f);
        player.audioClip3 = Clip("Track3", 120f);
        player.audioClip4 = Clip("Track4", 120f);
        player.audioClip5 = Clip("Track5", 120f);
        player.audioClip6 = Clip("Track6", 120f);
        player.audioClip7 = Clip("Track7", 120f);
        player.audioClip8 = Clip("Track8", 120f);
        // Flipping MusicToggle calls player.PlayTrack. The toggle starts off.
        player.playTrack = Switch("MusicToggle", false, player.PlayTrack);
        Make("ExitPanel").AddComponent<PanelEXIT>();
    }

    static void Battle()
    {
        Camera camera = MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        // Both the shake and the zoom scripts live on the camera object; the zoom script drives
        // this same camera.
        camera.gameObject.AddComponent<HitShakeCamera>();
        ViewZoom zoom = camera.gameObject.AddComponent<ViewZoom>();
        zoom.triCamera = camera;
        // ZoomToggle starts on and ZoomToggle2 starts off; each flip calls its own zoom method.
        zoom.Zoom = Switch("ZoomToggle", true, zoom.ZoomCam);
        zoom.Zoom2 = Switch("ZoomToggle2", false, zoom.ZoomCam2);
        GameObject board = Make("Board");
        // The board is 20000 by 24000 units and lies 50 units below the origin, under the cards at
        // height 150.
        board.tag = "Board";
        board.transform.position = new Vector3(0f, -50f, 0f);
        board.transform.localScale = new Vector3(20000f, 1f, 24000f);
        board.AddComponent<BoxCollider>();
        board.AddComponent<Renderer>();
        board.AddComponent<HitRedBoard>();
        // GameController.EnemyTurn finds this object by the name DeckController.
        Make("DeckController").AddComponent<DeckController>();
        GameObject player = Card("Player1", false);
        // Player1 is the commander: GameController.EnemyTarget attacks it when no provoking player
        // card is left, and its strike flag is reset each round.
        player.tag = "Player1";
        // The commanders face each other 2600 units either side of the centre line, on the same x.
        player.transform.position = new Vector3(7600f, 150f, -2600f);
        player.AddComponent<BossCardStrike>();
        GameObject enemy = Card("Enemy1", true);
        enemy.tag = "Enemy1";
        enemy.transform.position = new Vector3(7600f, 150f, 2600f);
        Text time = Label("TimeText");
        time.gameObject.AddComponent<TimeText>().showTimeText = time;
        Text cash = Label("CashText");
        cash.gameObject.AddComponent<CashText>().showMoneyText = cash;
        // Made last, so its Start sets up the turn after the other scripts have loaded the saved values.
        GameObject controller = Make("GameController");
        controller.tag = "GameController";
        controller.AddComponent<GameController>();
    }

    static void Settings()
    {
        MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        SettingsController settings = Make("SettingsController").AddComponent<SettingsController>();
        settings.playerNameText = Label("PlayerNameInput");
        settings.showNameText = Label("ShowNameText");
    }

    /// <summary>
    /// Both tableNumber and currentCampaignBattle take the battle number, and the bonus is 1000 per
    /// battle: Battle3 pays 3000, while Training and Network, with battle 0, pay 0.
    /// </summary>
    static ArmyController Army(string name, ArmyController.gameTyp type, int battle, string enemyDeck, string enemyName)
    {
        GameObject go = Make(name);
        go.AddComponent<Button>();
        go.AddComponent<AudioSource>();
        ArmyController army = go.AddComponent<ArmyController>();
        army.gameType = type;
        army.currentCampaignBattle = battle;
        army.tableNumber = battle;
        army.enemyDeckName = enemyDeck;
        army.currentEnemyName = enemyName;
        army.currentGameBonus = 1000 * battle;
        army.audioClip1 = Clip("CashRegister", 1.5f);
        return army;
    }

    static void Campaign()
    {
        MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        Make("KatalogController").AddComponent<KatalogController>();
        IndexController();
        Army("Battle1", ArmyController.gameTyp.Normal, 1, "ENG", "Duke of Wellington");
        Army("Battle2", ArmyController.gameTyp.Normal, 2, "AUS", "Archduke Charles");
        Army("Battle3", ArmyController.gameTyp.Normal, 3, "RUS", "Michail Kutuzov");
        // Only the training battle sets turnTime, to 30.
        Army("Training", ArmyController.gameTyp.Training, 0, "PRU", "Gebhard von Blücher").turnTime = 30;
        Army("Network", ArmyController.gameTyp.Network, 0, "HUN", "Enemy");
    }

    static void BossScene()
    {
        MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        Make("BossSceneController").AddComponent<BossSceneController>();
        // The boss battles replace the default bonus of 0 with their own cost, bonus and boss
        // health.
        ArmyController nelson = Army("BossBattle1", ArmyController.gameTyp.BossGame, 0, "SEA", "Admiral Horatio Nelson");
        nelson.currentGameCost = 2000;
        nelson.currentGameBonus = 5000;
        nelson.enemyBossHealth = 50;
        ArmyController blucher = Army("BossBattle2", ArmyController.gameTyp.BossGame, 0, "PRU", "Gebhard von Blücher");
        blucher.currentGameCost = 5000;
        blucher.currentGameBonus = 10000;
        blucher.enemyBossHealth = 60;
    }

    static void Shop()
    {
        MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        ShopController shop = Make("ShopController").AddComponent<ShopController>();
        shop.inStock1 = Label("InStock1");
        shop.inStock2 = Label("InStock2");
        shop.inStock3 = Label("InStock3");
        shop.inStock4 = Label("InStock4");
        // Prices go by position, and position i is cast to a shopProd value: button 1 costs 2000,
        // button 4 costs 6000.
        int[] prices = { 2000, 3000, 4000, 6000 };
        for (int i = 0; i < 4; i++)
        {
            GameObject go = Make("ShopButton" + (i + 1));
            go.AddComponent<AudioSource>();
            ShopButton button = go.AddComponent<ShopButton>();
            button.prodCard = (ShopButton.shopProd)i;
            button.currentCardPrice = prices[i];
            button.audioClip1 = Clip("Coins", 1f);
        }
        Text cash = Label("CashText");
        cash.gameObject.AddComponent<CashText>().showMoneyText = cash;
        // The cash label in the shop also gets a PingPong script.
        cash.gameObject.AddComponent<PingPong>();
    }

    static void Help()
    {
        MainCamera(new Vector3(0f, 5000f, 0f), 5000f);
        Make("KatalogController").AddComponent<KatalogController>();
    }

    static void Maps()
    {
        // This camera's orthographic size is 2000, smaller than the 5000 of the other scenes.
        Camera camera = MainCamera(new Vector3(0f, 5000f, 0f), 2000f);
        camera.gameObject.AddComponent<PinchToZoom>().triCamera = camera;
        // The tap-zoom end point starts at the camera's own position.
        camera.gameObject.AddComponent<TapZoomMoveCam>().endPoint = camera.transform.position;
        Make("KatalogController").AddComponent<KatalogController>();
    }

    static void Race()
    {
        Camera camera = MainCamera(new Vector3(0f, 100f, 0f), 60f);
        camera.gameObject.AddComponent<camRacePosition>();
        string[] names = { "M1A1 Abrams", "AMX Leclerc", "T-54B'67", "M48 Patton", "M60A1 Samsan" };
        var tanks = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            tanks[i] = Make(names[i]);
            tanks[i].tag = "Player";
            // The five tanks are tagged Player and lined up on z at -40, -20, 0, 20 and 40.
            tanks[i].transform.position = new Vector3(0f, 0f, -40f + 20f * i);
            tanks[i].AddComponent<RaceEngine>();
        }
        GameObject race = Make("TankRace");
        // The race controller sits 200 units along x from the tanks' starting line.
        race.transform.position = new Vector3(200f, 0f, 0f);
        race.AddComponent<AudioSource>();
        TankRace script = race.AddComponent<TankRace>();
        script.infoText = Label("InfoText");
        script.timeText = Label("RaceTime");
        script.distanceText = Label("DistanceText");
        script.screenText = Label("ScreenText");
        script.betText = Label("BetText");
        script.cashText = Label("RaceCash");
        script.mainCamera = camera;
        script.Tank1 = tanks[0];
        script.Tank2 = tanks[1];
        script.Tank3 = tanks[2];
        script.Tank4 = tanks[3];
        script.Tank5 = tanks[4];
        script.audioClip1 = Clip("Engines", 10f);
        script.audioClip2 = Clip("WinFanfare", 3f);
        script.audioClip3 = Clip("LoseTrumpet", 3f);
        script.audioClip4 = Clip("CoinsWin", 2f);
        script.audioClip5 = Clip("StartShot", 1f);
        script.startButton = Make("StartButton");
        script.exitPanel = Make("ExitPanel");
        script.exitPanel.AddComponent<PanelEXIT>();
        GameObject applause = Make("Applause");
        // The Applause object holds four AudioSources, one for each of the clips Crowd1 to Crowd4.
        for (int i = 1; i <= 4; i++) applause.AddComponent<AudioSource>().clip = Clip("Crowd" + i, 20f);
        ApplauseRace crowd = applause.AddComponent<ApplauseRace>();
        crowd.ToggleAppl = Switch("ApplauseToggle", false, crowd.ToggleApplause);
    }
}
