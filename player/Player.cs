using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the scripts. It opens scene 0 and reads commands, one a
/// line, until its input ends: click NAME, key escape, wait SECONDS, show.
/// </summary>
public static class Player
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    public static void Start()
    {
        Engine.Start(Scenes.Build);
    }

    /// <summary>
    /// Plays one command and gives back what it prints.
    /// </summary>
    public static string Run(string command)
    {
        string[] words = command.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.FirstOrDefault())
        {
            case null:
                return "";
            case "click":
                return Click(argument);
            case "key" when argument.Split(' ')[0] == "escape":
                // Held for one frame, or for the seconds given, then let go for a frame, so the next
                // key command is a new press.
                float held = argument == "escape" ? Engine.FrameSeconds : float.Parse(argument.Substring(6), CultureInfo.InvariantCulture);
                for (int i = (int)Math.Round(held / Engine.FrameSeconds); i > 0; i--)
                {
                    Engine.Frame(KeyCode.Escape);
                }
                Engine.Frame();
                return "";
            case "wait":
                Wait(float.Parse(argument, CultureInfo.InvariantCulture));
                return "";
            case "show":
                return Show();
        }
        return "unknown command: " + command + " (click NAME, key escape [SECONDS], wait SECONDS, show)\n";
    }

    /// <summary>
    /// A click on the button of that name, then the frame it falls in.
    /// </summary>
    public static string Click(string name)
    {
        Button button = Engine.Objects.Where(o => o.name == name).Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null)
        {
            return "no button " + name + "\n";
        }
        ((IPointerClickHandler)button).OnPointerClick(new PointerEventData());
        Engine.Frame();
        return "";
    }

    /// <summary>
    /// That much game time, frame by frame.
    /// </summary>
    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Engine.FrameSeconds); i > 0; i--)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// The scene's number, each active text, image, loading bar, sound and effect.
    /// </summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder("scene " + Application.loadedLevel + "\n");
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            Scrollbar bar = o.GetComponent<Scrollbar>();
            AudioSource audio = o.GetComponent<AudioSource>();
            ParticleSystem effect = o.GetComponent<ParticleSystem>();
            if (text != null && text.text != "")
            {
                screen.AppendLine(o.name + ": \"" + text.text + "\"");
            }
            if (image != null && (image.sprite != null || !image.color.Equals(Color.white)))
            {
                screen.AppendLine(o.name + ": image " + (image.sprite == null ? "-" : image.sprite.name) + (image.color.Equals(Color.white) ? "" : " colour " + image.color));
            }
            if (bar != null)
            {
                screen.AppendLine(o.name + ": bar " + bar.size.ToString("0.00", CultureInfo.InvariantCulture));
            }
            if (audio != null && audio.isPlaying)
            {
                screen.AppendLine(o.name + ": playing, volume " + audio.volume.ToString(CultureInfo.InvariantCulture));
            }
            if (effect != null && effect.isPlaying)
            {
                screen.AppendLine(o.name + ": effect playing");
            }
        }
        return screen.ToString();
    }
}
