// The example's start: loads scene 0 on the stand-in, then runs one typed command a line and prints
// what the screen shows and what was logged. PlayerPrefs are kept in prefs.txt between runs.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    const string PrefsFile = "prefs.txt";
    static int shown;

    public static void Main()
    {
        Host.LoadPrefs(PrefsFile);
        Scenes.Start();
        Show();
        string line;
        while ((line = System.Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            string rest = string.Join(" ", words.Skip(1));
            if (words[0] == "click" && words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) Host.Click(x, y);
            else if (words[0] == "click") Host.Click(rest);
            else if (words[0] == "axis" && words.Length == 3) Host.SetAxis(words[1], Number(words[2]));
            else if (words[0] == "press") Host.Press(rest);
            else if (words[0] == "tilt" && words.Length == 4) Host.Tilt(new Vector3(Number(words[1]), Number(words[2]), Number(words[3])));
            else if (words[0] == "look" && words.Length == 1)
            {
                Look();
                continue;
            }
            else if (words[0] == "send" && words.Length >= 3)
            {
                GameObject receiver = GameObject.Find(words[1]);
                if (!receiver)
                {
                    System.Console.WriteLine("no active object named " + words[1]);
                    continue;
                }
                Host.SendMessage(receiver, words[2], string.Join(" ", words.Skip(3)));
            }
            else if (words[0] == "wait" && words.Length == 2)
            {
                Host.Run(Number(words[1]));
                Show();
                continue;
            }
            else
            {
                System.Console.WriteLine("commands: click LABEL | click X Y | axis NAME VALUE | press NAME | tilt X Y Z | look | send OBJECT METHOD TEXT | wait SECONDS | quit");
                continue;
            }
            // The frame that takes the input, and one more so that the screen shows where it led.
            Host.Frame();
            Host.Frame();
            Show();
        }
        Host.Quit();
        Host.SavePrefs(PrefsFile);
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>The log since the last command, then the boxes, labels and [buttons] of the last GUI pass.</summary>
    static void Show()
    {
        foreach (string entry in Host.Log.Skip(shown)) System.Console.WriteLine("  " + entry);
        shown = Host.Log.Count;
        System.Console.WriteLine("screen: " + string.Join(" | ", Host.Drawn.Where(d => d.text != "")
            .Select(d => d.kind == "button" ? "[" + Fold(d.text) + "]" : Fold(d.text))));
    }

    /// <summary>
    /// What the farmer sees: each other active object but the camera and the GUI pictures, nearest
    /// first, with its distance and its direction from his heading in degrees, negative to the left.
    /// </summary>
    static void Look()
    {
        GameObject farmer = GameObject.Find("Farmer");
        if (!farmer)
        {
            System.Console.WriteLine("no farmer in sight");
            return;
        }
        Vector3 at = farmer.transform.position;
        Vector3 heading = farmer.transform.forward;
        foreach (GameObject seen in Host.Active().Where(o => o != farmer && !o.GetComponent<Camera>() && !o.GetComponent<GUITexture>())
            .OrderBy(o => Vector3.Distance(at, o.transform.position)))
        {
            Vector3 way = seen.transform.position - at;
            double degrees = (System.Math.Atan2(way.x, way.z) - System.Math.Atan2(heading.x, heading.z)) * 180 / System.Math.PI;
            System.Console.WriteLine("  " + seen.name + ": " + System.Math.Round(Vector3.Distance(at, seen.transform.position))
                + " away, " + System.Math.Round((degrees + 540) % 360 - 180) + " degrees");
        }
    }

    static string Fold(string text)
    {
        return string.Join(" ", text.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries));
    }
}
