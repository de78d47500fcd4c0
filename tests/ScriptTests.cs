/*
 * Tests scripts that no scene holds by attaching them, through Host.Add, a Resources prefab or
 * Wired, inside a loaded scene. Game time moves only through Host.Wait. Input comes from the Host
 * pinch, drag and click calls, or from Input.SetMouse and Input.SetTouches followed by a wait.
 * Results are read from transforms, components, the engine log and GL.drawn.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Scripts that no scene holds, on objects built as the host's add command does.</summary>
public class ScriptTests : Play
{
    static Vector3 ScreenOf(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

    /// <summary>
    /// Loads the named prefab from Resources, places a copy at the given point with no rotation and
    /// tags it.
    /// </summary>
    static GameObject Prefab(string path, Vector3 at, string tag)
    {
        var card = (GameObject)Object.Instantiate(Resources.Load(path, typeof(GameObject)), at, Quaternion.identity);
        card.tag = tag;
        return card;
    }

    /// <summary>A card with a T script whose icons and labels are children.</summary>
    static T Wired<T>(string tag) where T : MonoBehaviour
    {
        var card = new GameObject("Wired") { tag = tag };
        T script = card.AddComponent<T>();
        // Each public GameObject field gets a new empty child named after the field, and each
        // TextMesh field gets a TextMesh on such a child, so the script's labels exist before its
        // first update; fields of other types keep their defaults.
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name) { transform = { parent = card.transform } });
            if (field.FieldType == typeof(TextMesh)) field.SetValue(script, new GameObject(field.Name) { transform = { parent = card.transform } }.AddComponent<TextMesh>());
        }
        return script;
    }

    [Fact]
    public void MapCameraPinchesAndPansWithinBounds()
    {
        Load(8);
        Camera camera = Get<Camera>("MainCamera");
        // The zoom moves by half the pinch, opposite in sign: 2000 less 50 is 1950, then 1950 plus
        // 75 is 2025; from 2990, plus 75 clamps to 3000, and an 8000 pinch clamps to 500.
        Host.Pinch(100f);
        Assert.Equal(1950f, camera.orthographicSize);
        Host.Pinch(-150f);
        Assert.Equal(2025f, camera.orthographicSize);
        camera.orthographicSize = 2990f;
        Host.Pinch(-150f);
        Assert.Equal(3000f, camera.orthographicSize);
        Host.Pinch(8000f);
        Assert.Equal(500f, camera.orthographicSize);

        // Holding the mouse and moving it 260 pixels left pans the camera to positive x. Moving on
        // to 100 keeps it at or below 241, and after release three seconds bring it back to within
        // 10 of zero.
        Input.SetMouse(new Vector2(960f, 540f), true);
        Host.Wait(Host.FrameTime);
        Input.SetMouse(new Vector2(700f, 540f), true);
        Host.Wait(Host.FrameTime);
        Assert.InRange(camera.transform.position.x, 150f, 241f);
        Input.SetMouse(new Vector2(100f, 540f), true);
        Host.Wait(Host.FrameTime);
        Assert.InRange(camera.transform.position.x, 100f, 241f);
        Input.SetMouse(new Vector2(100f, 540f), false);
        Host.Wait(3f);
        Assert.InRange(camera.transform.position.x, -10f, 10f);

        GameObject sea = Host.Add("Sea", "FloatingViewSea");
        sea.GetComponent<FloatingViewSea>().korektus = new Vector3(100f, 0f, 0f);
        // With isVibrationON at its default the sea stays at the origin despite korektus; once the
        // flag is 1, a second moves it about one unit along x.
        Host.Wait(1f);
        Assert.Equal(Vector3.zero, sea.transform.position);
        Variables.isVibrationON = 1;
        Host.Wait(1f);
        Assert.InRange(sea.transform.position.x, 0.9f, 1.1f);
    }

    [Fact]
    public void BackgroundColourLerpDriftAndTrophy()
    {
        Load(3);
        GameObject backdrop = Host.Add("Backdrop", "Camera", "ColorCameraBackground");
        GameObject glow = Host.Add("Glow", "Renderer", "ColorChangeLerp");
        GameObject drift = Host.Add("Drift", "TransformPosition");
        drift.GetComponent<TransformPosition>().nowyVektor = new Vector3(1f, 0f, 0f);
        GameObject trophy = Host.Add("Trophy", "AudioSource", "TrophyScale");
        trophy.transform.localScale = new Vector3(360f, 1f, 500f);
        trophy.GetComponent<TrophyScale>().audioClip3 = new AudioClip("TrophyPop", 1f);
        // ScaleUp leaves the trophy at 360 by 500 for the first four seconds and pushes x past 400
        // by the fifth. By the eighth it is back near 360 with flag false and TrophyPop played,
        // and a second ScaleUp starts the cycle again.
        trophy.GetComponent<TrophyScale>().ScaleUp();
        Host.Wait(1f);
        Assert.Equal(CameraClearFlags.SolidColor, backdrop.GetComponent<Camera>().clearFlags);
        Assert.Equal(1f, backdrop.GetComponent<Camera>().backgroundColor.a);
        // One second with nowyVektor (1, 0, 0) leaves the drift near x = 10.
        Assert.InRange(drift.transform.position.x, 9.9f, 10.1f);
        Host.Wait(3f);
        Assert.Equal(new Vector3(360f, 1f, 500f), trophy.transform.localScale);
        Assert.InRange(glow.GetComponent<Renderer>().material.color.g, 0.24f, 0.255f);
        Host.Wait(1f);
        Assert.True(trophy.transform.localScale.x > 400f);
        Host.Wait(3f);
        Assert.False(trophy.GetComponent<TrophyScale>().flag);
        Assert.InRange(trophy.transform.localScale.x, 359f, 361f);
        Assert.True(Count("sound: TrophyPop") >= 1);
        trophy.GetComponent<TrophyScale>().ScaleUp();
        Host.Wait(5f);
        Assert.True(trophy.transform.localScale.x > 400f);
    }

    [Fact]
    public void ClashSparksTimedDestroyTextureAndLines()
    {
        Load(3);
        GameObject mover = Host.Add("Mover", "MoveInOut");
        mover.GetComponent<MoveInOut>().endPoint = new Vector3(100f, 0f, 0f);
        Host.Add("Spark", "DestroyByTime");
        Texture texture = new Texture();
        GameObject picture = Host.Add("Picture", "Renderer", "TextureChange");
        picture.GetComponent<TextureChange>().texture1 = texture;
        GameObject lines = Host.Add("Lines", "Camera", "GLLines");
        // With no material, GLLines logs the error on the first frame; once a Material is set, the
        // next frame records a triangle, a quad and a line with their vertex counts.
        Host.Wait(Host.FrameTime);
        Assert.Same(texture, picture.GetComponent<Renderer>().material.mainTexture);
        Assert.Contains("error: Please Assign a material on the inspector", Engine.log);
        lines.GetComponent<GLLines>().mat = new Material();
        Host.Wait(Host.FrameTime);
        Assert.Equal(new[] { "TRIANGLES 3", "QUADS 4", "LINES 2" }, GL.drawn);

        // RunClash sends the mover beyond x = 10 within 0.1 s and back to the origin within about
        // two more seconds.
        Host.Click("Mover", "RunClash");
        Host.Wait(0.1f);
        Assert.True(mover.transform.position.x > 10f);
        Host.Wait(2f);
        Assert.InRange(mover.transform.position.x, -0.01f, 0.01f);
        Host.Click("Mover", "RunSparks");
        Assert.NotNull(GameObject.Find("TrophySparks(Clone)"));
        // Counted from Host.Add, the spark still exists after about 2.8 s and is gone after about
        // 3 s.
        Host.Wait(0.7f);
        Assert.NotNull(GameObject.Find("Spark"));
        Host.Wait(0.2f);
        Assert.Null(GameObject.Find("Spark"));
    }

    [Fact]
    public void SpawnByListDealsOneCardEachSide()
    {
        Load(3);
        Host.Add("Spawner", "SpawnPrefabByList");
        Host.Wait(Host.FrameTime);
        // The player card lands at (-2000, 100, -1550) carrying TapToSelectAndStrike, and the
        // enemy card lands at (-2000, 0, 1550).
        GameObject player = GameObject.Find("KartaPL(Clone)"), enemy = GameObject.Find("KartaEN(Clone)");
        Assert.Equal(new Vector3(-2000f, 100f, -1550f), player.transform.position);
        Assert.NotNull(player.GetComponent<TapToSelectAndStrike>());
        Assert.Equal(new Vector3(-2000f, 0f, 1550f), enemy.transform.position);
        NoExceptions();
    }

    [Fact]
    public void DragCard2PlaysACardOnceAndTheHoldEnlargesIt()
    {
        Load(3);
        GameObject card = Prefab("KartaPL", new Vector3(0f, 150f, -4000f), "PlayerHand");
        card.GetComponent<CardStats>().cardFuel = 3;
        card.AddComponent<DragCard2>();
        Host.Wait(Host.FrameTime);
        Vector3 from = ScreenOf(card.transform.position);
        // Dragging the card to screen centre plays it: the tag becomes Player, DragCard2 removes
        // itself, TapHoldScaleUp is added and the fuel 3 is the last log line.
        Host.Drag(from.x, from.y, 960f, 540f);
        Assert.Equal("Player", card.tag);
        Assert.Null(card.GetComponent<DragCard2>());
        Assert.NotNull(card.GetComponent<TapHoldScaleUp>());
        Assert.Equal("3", Engine.log.Last());
        Vector3 placed = card.transform.position;
        Host.Wait(Host.FrameTime);
        // A second drag changes neither tag nor position, since DragCard2 is gone.
        Host.Drag(960f, 540f, 960f, 50f);
        Assert.Equal("Player", card.tag);
        Assert.Equal(placed, card.transform.position);

        // Holding for 0.6 s enlarges the card to 500 by 700 at (-4500, 300, 0); releasing returns
        // it to where it was played.
        Input.SetMouse(new Vector2(960f, 540f), true);
        Host.Wait(0.6f);
        Assert.Equal(new Vector3(500f, 1f, 700f), card.transform.localScale);
        Assert.Equal(new Vector3(-4500f, 300f, 0f), card.transform.position);
        Input.SetMouse(new Vector2(960f, 540f), false);
        Host.Wait(Host.FrameTime);
        Assert.Equal(placed, card.transform.position);
    }

    [Fact]
    public void TapToMoveHandArrangeAndSprites()
    {
        Load(3);
        GameObject plane = new GameObject("Plane");
        plane.AddComponent<BoxCollider>();
        plane.transform.localScale = new Vector3(20000f, 1f, 20000f);
        GameObject unit = Host.Add("Unit", "BoxCollider", "TapToSelectAndMove");
        unit.transform.position = new Vector3(0f, 150f, 0f);
        unit.transform.localScale = new Vector3(100f, 1f, 100f);
        Host.Wait(Host.FrameTime);
        // A tap on the unit followed by a tap 240 pixels right of centre moves it near x = 2220
        // with y kept at 150; the same from 240 pixels left ends near -2220.
        Input.SetTouches(new Touch { position = new Vector2(960f, 540f) });
        Host.Wait(Host.FrameTime);
        Input.SetTouches(new Touch { position = new Vector2(1200f, 540f) });
        Host.Wait(2f);
        Assert.InRange(unit.transform.position.x, 2200f, 2240f);
        Assert.Equal(150f, unit.transform.position.y);
        Input.SetTouches(new Touch { position = new Vector2(1200f, 540f) });
        Host.Wait(Host.FrameTime);
        Input.SetTouches(new Touch { position = new Vector2(720f, 540f) });
        Host.Wait(2f);
        Assert.InRange(unit.transform.position.x, -2240f, -2200f);

        HandArrange arrange = Host.Add("Arranger", "HandArrange").GetComponent<HandArrange>();
        var hand = Enumerable.Range(0, 3).Select(i => new GameObject("Hand" + i) { tag = "PlayerHand" }).ToArray();
        // The three hand cards are spaced 2000 apart around zero, and ArrangeDeckEnemy puts every
        // Enemy-tagged card at z = 1550.
        arrange.ArrangeHand();
        Assert.Equal(new[] { -2000f, 0f, 2000f }, hand.Select(c => c.transform.position.x));
        foreach (GameObject c in hand) c.tag = "Enemy";
        arrange.ArrangeDeckEnemy();
        Assert.All(hand, c => Assert.Equal(1550f, c.transform.position.z));

        GameObject enemy = Prefab("KartaEN", Vector3.zero, "Enemy");
        enemy.GetComponent<CardStats>().cardPower = 6;
        enemy.GetComponent<CardStats>().cardDefence = 6;
        GameObject frame = new GameObject("Changer");
        frame.transform.parent = enemy.transform;
        frame.AddComponent<SpriteRenderer>();
        // With power and defence both 6, the changer shows sprit2 and the Frame child shows the
        // FrameElite sprite.
        SpriteChanger changer = frame.AddComponent<SpriteChanger>();
        changer.sprit1 = new Sprite();
        changer.sprit2 = new Sprite();
        Host.Wait(Host.FrameTime);
        Assert.Same(changer.sprit2, frame.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal("FrameElite", enemy.transform.Find("Frame").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void OlderCardStatsShowLabelsAndFallAfterASecond()
    {
        Load(3);
        // CardStats2 adds a QuadPic12 copy and shows cardName in Text3; CardStatsOLD draws a fuel
        // of 1 to 3 and shows it in Text1.
        CardStats2 card = Wired<CardStats2>("Player");
        card.cardName = "Grenadier";
        card.cardPower = 2;
        card.cardDefence = 2;
        CardStatsOLD old = Wired<CardStatsOLD>("Enemy");
        Host.Wait(Host.FrameTime);
        Assert.NotNull(card.transform.Find("QuadPic12(Clone)"));
        Assert.Equal("Grenadier", card.Text3.text);
        Assert.Equal(old.cardFuel.ToString(), old.Text1.text);
        Assert.InRange(old.cardFuel, 1, 3);
        // A strike equal to defence destroys each card within 1.1 s and leaves Burn1 and Burn2
        // copies; destroyed scripts test false through Unity's object bool.
        card.Strike(2, 0);
        old.Strike(old.cardDefence, 0);
        Host.Wait(1.1f);
        Assert.False(card);
        Assert.False(old);
        Assert.NotNull(GameObject.Find("Burn1(Clone)"));
        Assert.NotNull(GameObject.Find("Burn2(Clone)"));
        NoExceptions();
    }

    [Fact]
    public void DemoScriptsPrintSortedGuysOnce()
    {
        Load(3);
        Host.Add("Demo", "SomeClass", "SomeOtherClass");
        Host.Wait(0.1f);
        // The first log entry is skipped; BadGuy is printed next, then five guys whose order is
        // not fixed, so they are sorted before comparing.
        List<string> printed = Engine.log.Skip(1).ToList();
        Assert.Equal("BadGuy", printed[0]);
        Assert.Equal(new[] { "Harvey 1 2 5", "Hujoza 5 7 2", "Magneto 2 3 4", "Pip 3 4 3", "Pipper 4 5 2" }, printed.Skip(1).OrderBy(l => l));

        var guys = new List<BadGuy> { new BadGuy("b", 1, 5, 1), new BadGuy("a", 1, 2, 1), null };
        // Sorting puts null first, and the two guys differ only in the third argument, 2 before 5;
        // CardTemp sorts by cardNumber.
        guys.Sort();
        Assert.Equal(new[] { null, "a", "b" }, guys.Select(g => g?.name));
        var cards = new List<CardTemp> { new CardTemp(9, "x", "NORM", 1, 1, 1, true, false, false, false, false, false), new CardTemp(3, "y", "NORM", 1, 1, 1, true, false, false, false, false, false) };
        cards.Sort();
        Assert.Equal(new[] { 3, 9 }, cards.Select(c => c.cardNumber));
    }

    [Fact]
    public void SavedVariablesKeepEveryFieldType()
    {
        var set = new Dictionary<FieldInfo, object>();
        foreach (FieldInfo field in typeof(Variables).GetFields())
        {
            // Each field gets a value unlike its default: strings and numbers built from its name,
            // bools flipped; a field of any other type fails the bool cast.
            object value = field.FieldType == typeof(string) ? "saved " + field.Name
                : field.FieldType == typeof(int) ? (object)(field.Name.Length + 1000)
                : field.FieldType == typeof(float) ? (object)(field.Name.Length + 0.1f)
                : (object)!(bool)field.GetValue(null);
            field.SetValue(null, value);
            set[field] = value;
        }
        SavedVariables.SaveVariables();
        // After Restart the defaults are back, currentCampaignStage at 1, until Load reads each
        // saved value again.
        Restart();
        Assert.Equal(1, Variables.currentCampaignStage);
        SavedVariables.Load();
        foreach (KeyValuePair<FieldInfo, object> field in set) Assert.Equal(field.Value, field.Key.GetValue(null));

        // Loading from a folder with no saves leaves the current value in place.
        Application.persistentDataPath = Path.Combine(folder, "empty");
        Variables.playerMoney = 5;
        SavedVariables.Load();
        Assert.Equal(5, Variables.playerMoney);
    }
}
