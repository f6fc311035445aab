using System;
using Object = UnityEngine.Object;
using System.IO;
using System.Linq;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// The host's part: loads Menu, turns typed commands into keys, mouse and clicks, runs the frames,
// and prints the scene's name and its labels after each command.
public static class Host
{
    static Vector3? aim;

    // Starts the game from the program's folder; PlayerPrefs stay in memory where no file is named.
    public static string Start(string prefsFile)
    {
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        PlayerPrefs.File = prefsFile;
        Application.quitting = false;
        Time.timeScale = 1;
        aim = null;
        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Frames(1);
        return Labels();
    }

    public static string Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "wait": Frames(int.Parse(w[1])); break;
            case "hold":
                var keys = w.Skip(1).Take(w.Length - 2).Select(Key).ToList();
                keys.ForEach(k => Input.Hold(k, true));
                Frames(int.Parse(w[^1]));
                keys.ForEach(k => Input.Hold(k, false));
                break;
            case "press":
                Input.Hold(Key(w[1]), true);
                Frames(1);
                Input.Hold(Key(w[1]), false);
                break;
            case "aim": aim = new Vector3(Number(w[1]), Number(w[2]), 0); break;
            case "scroll":
                Input.mouseScrollDelta = new Vector2(0, Number(w[1]));
                Frames(1);
                Input.mouseScrollDelta = new Vector2(0, 0);
                break;
            case "click":
                var button = Named(w[1]).GetComponent<Button>();
                if (button.interactable) button.onClick.Invoke();
                Frames(1);
                break;
            case "slide":
                Named(w[1]).GetComponent<Slider>().value = Number(w[2]);
                Frames(1);
                break;
            case "toggle":
                var toggle = Named(w[1]).GetComponent<Toggle>();
                toggle.isOn = !toggle.isOn;
                Frames(1);
                break;
            case "look": return Look();
            case null: break;
            default: return "unknown command: " + w[0] + "\n";
        }
        return Labels();
    }

    static GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    static KeyCode Key(string name) => name == "mouse0" ? KeyCode.Mouse0 : name == "mouse1" ? KeyCode.Mouse1 : Enum.Parse<KeyCode>(name, true);

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Frames(int n)
    {
        for (int i = 0; i < n && !Application.quitting; i++)
        {
            var cam = Camera.main;
            if (aim.HasValue && cam) Input.mousePosition = cam.WorldToScreenPoint(aim.Value);
            Engine.Frame();
        }
    }

    static string Labels()
    {
        var labels = Object.FindObjectsOfType<Text>().Where(t => t.enabled).Select(t => t.text)
            .Concat(Object.FindObjectsOfType<TextMesh>().Select(t => t.text)).Where(t => t != "");
        return "[" + SceneManager.GetActiveScene().name + "] " + string.Join(" | ", labels) + "\n";
    }

    static string Look()
    {
        var lines = Object.FindObjectsOfType<Transform>().Select(t =>
        {
            var p = t.position;
            string s = $"{t.name} ({p.x:0.##}, {p.y:0.##}) rot {t.eulerAngles.z:0.#}";
            var anim = t.GetComponent<Animator>();
            var audio = t.GetComponent<AudioSource>();
            var sprite = t.GetComponent<SpriteRenderer>();
            if (anim && anim.state != "") s += " animator " + anim.state;
            if (audio) s += $" audio {audio.clip?.name} volume {audio.volume:0.##}" + (audio.isPlaying ? " playing" : "");
            if (sprite && sprite.sprite) s += " sprite " + sprite.sprite.name;
            return s;
        });
        return string.Join("\n", lines) + $"\nscreen {Screen.width}x{Screen.height}"
            + (Screen.fullScreen ? " fullscreen" : " windowed") + $", time scale {Time.timeScale}\n";
    }
}

public static class Program
{
    public static void Main()
    {
        Console.Write(Host.Start("PlayerPrefs.txt"));
        for (string line; !Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            try { Console.Write(Host.Do(line)); }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("? " + e.Message); }
        }
    }
}
