// The host program: plays Unity's part for the four scripts in src/. It builds the menu scene in code,
// calls Start once, then runs a frame for each line of standard input and prints what the frame shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host
{
    public readonly GUITexture[] buttons = new GUITexture[25];
    public readonly GUIText scoreText = new GUIText();
    public readonly GUITexture bar = new GUITexture { pixelInset = new Rect(10, 440, 181.6f, 20) };
    public readonly resliotion display = new resliotion();
    public readonly scoreman score;
    public readonly timer countdown;
    public readonly lvlMan menu = new lvlMan();
    int frame;

    /// <summary>
    /// A fresh scene: buttons 5 by 5, button K in column (K-1)%5 and row (K-1)/5 from the top, 60 pixels
    /// square (screen pixels from the bottom left, as Unity counts them); button 1 bright, the rest dim.
    /// </summary>
    public Host()
    {
        for (int k = 1; k <= 25; k++)
        {
            int column = (k - 1) % 5, row = (k - 1) / 5;
            buttons[k - 1] = new GUITexture
            {
                pixelInset = new Rect(10 + 60 * column, 340 - 60 * row, 60, 60),
                color = new Color(1, 1, 1, k == 1 ? 1 : 0.2f),
            };
            // Unity fills the inspector's fields by name; so does the host.
            typeof(lvlMan).GetField("lvl" + k).SetValue(menu, buttons[k - 1]);
        }
        score = new scoreman { scoregui = scoreText };
        countdown = new timer { par = bar };
        display.Start();
        score.Start();
        countdown.Start();
        menu.Start();
    }

    /// <summary>Runs one frame with the input that the line gives, and returns what the frame shows.</summary>
    public string Step(string line)
    {
        Input.touches.Clear();
        Input.keysReleased.Clear();
        Application.levelsAsked.Clear();
        Application.quitAsked = false;
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < words.Length; i++)
        {
            switch (words[i])
            {
                case "tap":
                case "hold":
                    Input.touches.Add(new Touch
                    {
                        phase = words[i] == "tap" ? TouchPhase.Began : TouchPhase.Stationary,
                        position = new Vector2(float.Parse(words[++i], CultureInfo.InvariantCulture),
                                               float.Parse(words[++i], CultureInfo.InvariantCulture)),
                    });
                    break;
                case "back": Input.keysReleased.Add(KeyCode.Escape); break;
                case "lvl": PlayerPrefs.SetInt("lvl", int.Parse(words[++i])); break;
                case "score": PlayerPrefs.SetInt("score", int.Parse(words[++i])); break;
                case "match": countdown.matchh = words[++i] == "on"; break;
                default: throw new FormatException("not understood: " + words[i]);
            }
        }
        display.Update();
        score.Update();
        countdown.Update();
        menu.Update();
        frame++;
        var shown = new List<string>
        {
            Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : " windowed"),
            "score " + scoreText.text,
            "bar " + bar.pixelInset.width.ToString("0.0", CultureInfo.InvariantCulture),
            "bright " + string.Join(",", Bright()),
        };
        shown.AddRange(Application.levelsAsked.Select(k => "load level " + k));
        if (Application.quitAsked) shown.Add("quit");
        return "frame " + frame + ": " + string.Join(", ", shown);
    }

    /// <summary>The buttons shown bright (alpha 1), by number.</summary>
    public int[] Bright() => Enumerable.Range(1, 25).Where(k => buttons[k - 1].color.a == 1).ToArray();

    static void Main()
    {
        var host = new Host();
        string line;
        while (!Application.quitAsked && (line = Console.ReadLine()) != null)
        {
            try { Console.WriteLine(host.Step(line)); }
            catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
            { Console.WriteLine("? " + e.Message + " (tap X Y, hold X Y, back, lvl N, score N, match on|off)"); }
        }
    }
}
