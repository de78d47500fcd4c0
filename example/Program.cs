/*
 * Drives the game headlessly from console commands, one per line. Main points the data folder at
 * the user's home, echoes every engine log line, registers the scenes and loads scene 0. It then
 * reads lines until end of input, "quit" or an engine quit request. Run maps each command word to
 * a Host method. Each Host method changes objects or input and then advances whole frames of a
 * fixed length through Wait. Errors from a command are printed and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a player does, as frames of input: buttons, toggles, text fields, taps, drags, touches
/// and keys. Screen points are in pixels from the bottom left.
/// </summary>
public static class Host
{
    /// <summary>
    /// Every simulated frame lasts one thirtieth of a second of game time.
    /// </summary>
    public const float FrameTime = 1f / 30f;

    public static void Wait(float seconds)
    {
        // Rounds to whole frames and never runs fewer than one: 0.1 s gives 3 frames, 0.05 s gives
        // 2 (1.5 rounds to even), and 0 gives 1.
        int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
        // Stops early once a script has asked to quit.
        for (int i = 0; i < frames && !Engine.quitRequested; i++) Engine.Frame(FrameTime);
    }

    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        // A missing name throws, so Main prints an error instead of a null dereference happening
        // later.
        if (go == null) throw new ArgumentException("no object " + name);
        return go;
    }

    /// <summary>What a UI button does: calls that public method on the named object's component; a button that is not interactable does nothing.</summary>
    public static void Click(string objectName, string method)
    {
        GameObject target = Find(objectName);
        Button button = target.GetComponent<Button>();
        // A Button that is not interactable makes the command fail with an error and calls
        // nothing; an object without a Button is not checked.
        if (button != null && !button.interactable) throw new ArgumentException(objectName + " is not interactable");
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            // Only a public parameterless method is found. The first component in GetComponents
            // order that has one is called, and the rest are skipped.
            MethodInfo call = script.GetType().GetMethod(method, System.Type.EmptyTypes);
            if (call == null) continue;
            call.Invoke(script, null);
            // One frame follows the call, so Start, Update and coroutines react before the next
            // command.
            Wait(FrameTime);
            return;
        }
        throw new ArgumentException("no method " + method + " on " + objectName);
    }

    /// <summary>Opens the scene as the editor would and runs its first frame.</summary>
    public static void Load(int scene)
    {
        Engine.LoadScene(scene);
        Wait(FrameTime);
    }

    public static void Toggle(string objectName)
    {
        Toggle toggle = Find(objectName).GetComponent<Toggle>();
        toggle.isOn = !toggle.isOn;
        Wait(FrameTime);
    }

    public static void Type(string objectName, string text)
    {
        // Sets the text immediately; no frame runs until the next command that waits.
        Find(objectName).GetComponent<Text>().text = text;
    }

    static void Mouse(float x, float y, bool held)
    {
        // Each mouse state is held for exactly one frame.
        Input.SetMouse(new Vector2(x, y), held);
        Wait(FrameTime);
    }

    public static void Tap(float x, float y)
    {
        // The press and the release fall in consecutive frames, at the same point.
        Mouse(x, y, true);
        Mouse(x, y, false);
    }

    public static void Drag(float x1, float y1, float x2, float y2)
    {
        // Three frames: press at the start, jump holding to the end, release there. No positions
        // in between are sent.
        Mouse(x1, y1, true);
        Mouse(x2, y2, true);
        Mouse(x2, y2, false);
    }

    public static void Touch(int fingers)
    {
        var touches = new Touch[fingers];
        // Fingers lie 100 pixels apart on the horizontal line through the screen centre, starting
        // at the centre: two fingers sit at the centre and 100 pixels to its right. Zero fingers
        // sends an empty array.
        for (int i = 0; i < fingers; i++) touches[i] = new Touch { fingerId = i, position = new Vector2(Screen.width / 2f + 100f * i, Screen.height / 2f) };
        Input.SetTouches(touches);
        Wait(FrameTime);
    }

    /// <summary>Two fingers that were 200 pixels apart move D pixels further apart.</summary>
    public static void Pinch(float distance)
    {
        // The final gap is 200 + distance. The deltas make the previous gap 200: distance 50 gives
        // half 125, so x is cx ± 125, deltas are ∓25, and the previous x was cx ± 100. A negative
        // distance pinches inward.
        float cx = Screen.width / 2f, cy = Screen.height / 2f, half = 100f + distance / 2f;
        Input.SetTouches(
            new Touch { fingerId = 0, position = new Vector2(cx - half, cy), deltaPosition = new Vector2(-distance / 2f, 0f) },
            new Touch { fingerId = 1, position = new Vector2(cx + half, cy), deltaPosition = new Vector2(distance / 2f, 0f) });
        Wait(FrameTime);
    }

    public static void Key(string key)
    {
        // The name must match a KeyCode member exactly, case included, or Enum.Parse throws.
        Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), key));
        Wait(FrameTime);
    }

    /// <summary>A new object with those components, to try a script no scene holds.</summary>
    public static GameObject Add(string objectName, params string[] components)
    {
        var go = new GameObject(objectName);
        foreach (string component in components)
        {
            // The name is looked up first in the game's own assembly, then under UnityEngine, then
            // under UnityEngine.UI, so "Text" finds UnityEngine.UI.Text unless the game declares a
            // Text.
            System.Type type = typeof(CardStats).Assembly.GetType(component)
                ?? typeof(GameObject).Assembly.GetType("UnityEngine." + component)
                ?? typeof(GameObject).Assembly.GetType("UnityEngine.UI." + component);
            if (type == null) throw new ArgumentException("no component " + component);
            go.AddComponent(type);
        }
        return go;
    }

    /// <summary>A line for each active root object that is more than a blank placeholder, then the match state.</summary>
    public static List<string> Show()
    {
        var lines = new List<string>();
        Camera camera = Camera.main;
        foreach (GameObject go in Engine.RootObjects())
        {
            // Skips objects with nothing but their Transform and no children.
            if (go.GetComponents<Component>().Length == 1 && go.transform.childCount == 0) continue;
            Vector3 p = go.transform.position;
            string line = go.name + " [" + go.tag + "] at " + p;
            if (camera != null)
            {
                // The screen position is added only when a main camera exists.
                Vector3 s = camera.WorldToScreenPoint(p);
                line += string.Format(CultureInfo.InvariantCulture, " screen ({0:F0}, {1:F0})", s.x, s.y);
            }
            Text text = go.GetComponent<Text>();
            // Newlines are escaped so that each object stays on one output line.
            if (text != null) line += " text \"" + text.text.Replace("\n", "\\n") + "\"";
            TextMesh mesh = go.GetComponent<TextMesh>();
            if (mesh != null) line += " text \"" + mesh.text + "\"";
            Toggle toggle = go.GetComponent<Toggle>();
            if (toggle != null) line += " on " + toggle.isOn;
            Button button = go.GetComponent<Button>();
            if (button != null) line += " interactable " + button.interactable;
            CardStats card = go.GetComponent<CardStats>();
            if (card != null) line += " card " + card.cardName + " fuel " + card.cardFuel + " power " + card.cardPower + " defence " + card.cardDefence + (card.isStrike ? " strike" : "") + (card.isProvoc ? " provoc" : "") + (card.isBooster ? " booster" : "");
            lines.Add(line);
        }
        GameObject controller = GameObject.Find("GameController");
        // Shows "-" when the scene has no object named GameController.
        string fuel = controller != null ? controller.GetComponent<GameController>().currentFuelSupply.ToString() : "-";
        lines.Add("money " + Variables.playerMoney + ", stage " + Variables.currentCampaignStage + ", round " + Variables.currentRoundPlayer
            + ", fuel " + fuel + ", turn " + (Variables.isPlayerTurn ? "player" : "enemy"));
        return lines;
    }
}

public static class Program
{
    public static void Main()
    {
        // Saved data goes to a .card-battle folder in the user profile; DoNotVerify returns the
        // profile path without checking that it exists.
        Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile, Environment.SpecialFolderOption.DoNotVerify), ".card-battle");
        Engine.Logged += Console.WriteLine;
        Scenes.Register();
        Engine.LoadScene(0);
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            if (w[0] == "quit") break;
            try
            {
                Run(w, line);
            }
            catch (Exception e)
            {
                // Methods called through reflection by Click wrap their exceptions, so the inner
                // exception's message is the one printed.
                if (e is TargetInvocationException) e = e.InnerException;
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    /// <summary>
    /// Uses the invariant culture, so the decimal separator is always a dot.
    /// </summary>
    static float F(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static void Run(string[] w, string line)
    {
        switch (w[0])
        {
            case "wait": Host.Wait(F(w[1])); break;
            case "click": Host.Click(w[1], w[2]); break;
            case "toggle": Host.Toggle(w[1]); break;
            // The text is everything after the first occurrence of the object name, trimmed. "type
            // NameInput  Hello  world" gives "Hello  world", keeping the inner spaces.
            case "type": Host.Type(w[1], line.Substring(line.IndexOf(w[1], StringComparison.Ordinal) + w[1].Length).Trim()); break;
            case "tap": Host.Tap(F(w[1]), F(w[2])); break;
            case "drag": Host.Drag(F(w[1]), F(w[2]), F(w[3]), F(w[4])); break;
            case "touch": Host.Touch(int.Parse(w[1])); break;
            case "pinch": Host.Pinch(F(w[1])); break;
            case "key": Host.Key(w[1]); break;
            case "load": Host.Load(int.Parse(w[1])); break;
            // Every word after the object name is a component type name.
            case "add": Host.Add(w[1], w[2..]); break;
            case "show": Host.Show().ForEach(Console.WriteLine); break;
            // Too few arguments for a known command throws an IndexOutOfRangeException, which Main
            // reports as an error.
            default: Console.WriteLine("unknown command " + w[0]); break;
        }
    }
}
