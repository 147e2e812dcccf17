// The engine's part: registers the two scenes, loads "splash", then turns typed lines into frames, taps,
// key presses and clicks, and prints what is on screen.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

static class Program
{
    const string Help = "commands: frames N | tap | key NAME | click NAME | show | quit";

    static void Main()
    {
        Host.RegisterScene("splash", Scenes.BuildSplash);
        Host.RegisterScene("main", Scenes.BuildMain);
        Host.LoadScene("splash");

        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
            string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
            try
            {
                switch (words[0])
                {
                    case "quit": PlayerPrefs.Save(); return;
                    case "frames": Host.Frames(int.Parse(arg)); break;
                    case "tap": Host.Tap(); Host.Frame(); break;
                    case "key": Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); Host.Frame(); break;
                    case "click": Click(arg); Host.Frame(); break;
                    case "show": Show(); break;
                    default: Console.WriteLine(Help); break;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
            {
                Console.WriteLine(Help);
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>Invokes onClick of the active button on the active object of that name (or label, see Label).</summary>
    static void Click(string name)
    {
        foreach (Button b in Object.FindObjectsOfType<Button>())
            if (b.enabled && (b.name == name || Label(b.gameObject) == name))
            {
                b.onClick.Invoke();
                return;
            }
        Console.WriteLine("no active button named " + name);
    }

    /// <summary>The stand-in's screen: texts, buttons, images and sprites (these with where they are drawn).</summary>
    static void Show()
    {
        foreach (Text t in Object.FindObjectsOfType<Text>())
            if (t.enabled) Console.WriteLine(Label(t.gameObject) + ": " + t.text);
        foreach (Button b in Object.FindObjectsOfType<Button>())
            if (b.enabled) Console.WriteLine(Label(b.gameObject));
        foreach (Image i in Object.FindObjectsOfType<Image>())
            if (i.enabled) Console.WriteLine(Label(i.gameObject) + ": " + SpriteName(i.sprite));
        foreach (SpriteRenderer s in Object.FindObjectsOfType<SpriteRenderer>())
        {
            Vector3 p = s.transform.position;
            float angle = s.transform.rotation.eulerAngles.z;
            if (angle > 180f) angle -= 360f;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1} at ({2:0.0}, {3:0.0}){4}",
                Label(s.gameObject), SpriteName(s.sprite), p.x, p.y,
                Mathf.Abs(angle) < 0.5f ? string.Empty : string.Format(CultureInfo.InvariantCulture, " {0:0}°", angle)));
        }
    }

    static string SpriteName(Sprite sprite) { return sprite != null ? sprite.name : "(none)"; }

    /// <summary>The object's name, with "#n" when several active objects share it (n-th in creation order).</summary>
    static string Label(GameObject go)
    {
        int count = 0, index = 0;
        foreach (Transform t in Object.FindObjectsOfType<Transform>())
            if (t.name == go.name && ++count > 0 && t.gameObject == go) index = count;
        return count > 1 ? go.name + "#" + index : go.name;
    }
}
