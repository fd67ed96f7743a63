// Stand-in for part of the Unity engine's API, not the engine: time, input, screen, GUI, scene
// loading, saved settings and the web page. Their state lives in Host.cs, which the host drives.
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The scaled frame time in Update, the fixed step in FixedUpdate.</summary>
        public static float deltaTime { get { return Host.inFixedStep ? Host.FrameTime : Host.FrameTime * Host.timeScale; } }
        public static float fixedDeltaTime { get { return Host.FrameTime; } }
        public static float fixedTime { get { return (float)Host.fixedTime; } }
        public static float timeSinceLevelLoad { get { return (float)(Host.time - Host.levelLoadTime); } }
        public static float timeScale { get { return Host.timeScale; } set { Host.timeScale = value; } }
    }

    public static class Input
    {
        public static Vector3 acceleration { get { return Host.tilt; } }

        public static float GetAxis(string axisName)
        {
            return Host.axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return Host.downThisFrame.Contains(buttonName);
        }

        public static bool GetKeyDown(string name)
        {
            return Host.downThisFrame.Contains(name);
        }
    }

    public static class Screen
    {
        public static int width { get { return 640; } }
        public static int height { get { return 480; } }
        public static bool showCursor { get; set; } = true;
        public static bool lockCursor { get; set; }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Host.loadedLevel; } }
        public static string loadedLevelName { get { return Host.SceneName(Host.loadedLevel); } }

        /// <summary>Happens at the end of the frame; a level that the build does not hold logs an error.</summary>
        public static void LoadLevel(int index)
        {
            if (index >= 0 && index < Host.scenes.Length) Host.pendingLevel = index;
            else Host.Error("Level " + index + " couldn't be loaded because it is not in the build");
        }

        public static void LoadLevel(string name)
        {
            int index = System.Array.IndexOf(Host.scenes, name);
            if (index >= 0) Host.pendingLevel = index;
            else Host.Error("Level '" + name + "' couldn't be loaded because it is not in the build");
        }

        /// <summary>Logged, then OnApplicationQuit is sent; the host decides whether to stop.</summary>
        public static void Quit()
        {
            Host.Log.Add("quit");
            Host.Quit();
        }

        /// <summary>No web page answers here; the call is logged.</summary>
        public static void ExternalCall(string functionName, params object[] args)
        {
            Host.Log.Add("web: " + functionName + "(" + string.Join(", ", args.Select(a => a is string ? "'" + a + "'" : a)) + ")");
        }

        public static void ExternalEval(string script)
        {
            Host.Log.Add("web: eval " + script);
        }
    }

    /// <summary>Ints default to 0, strings to "".</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            return Host.ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Host.ints[key] = value;
        }

        public static string GetString(string key)
        {
            return Host.strings.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Host.strings[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.Log.Add("debug: " + message);
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    /// <summary>One pass a frame; what it draws is kept for the host (Host.Drawn).</summary>
    public static class GUI
    {
        public static GUISkin skin { get; set; }

        public static void Label(Rect position, string text)
        {
            Host.Draw("label", position, text);
        }

        public static void Box(Rect position, string text)
        {
            Host.Draw("box", position, text);
        }

        /// <summary>True when the click that the host queued hits it, the first hit only.</summary>
        public static bool Button(Rect position, string text)
        {
            Host.Draw("button", position, text);
            return Host.TakeClick(position, text);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Button(position, text);
        }
    }
}
