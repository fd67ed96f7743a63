using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static: the tests run one at a time, each on a fresh stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's scenes or makes objects on a fresh stand-in, and drives them.</summary>
static class Play
{
    public static void Scene(int index, params (string key, int value)[] saved)
    {
        Host.Reset();
        foreach ((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
        Host.Build(Scenes.Names, Scenes.Build);
        Host.LoadLevel(index);
    }

    public static PigChaseGame Round { get { return GameObject.Find("Game").GetComponent<PigChaseGame>(); } }

    /// <summary>The farmer of the loaded round, made to stand still.</summary>
    public static Ileri StillFarmer()
    {
        Ileri farmer = Round.target;
        farmer.speed = farmer.targetSpeed = 0;
        return farmer;
    }

    public static GameObject Make(string name, Vector3 position)
    {
        GameObject made = new GameObject(name);
        made.transform.position = position;
        return made;
    }

    public static void Click(string label)
    {
        Host.Click(label);
        Host.Frame();
    }

    public static void Click(float x, float y)
    {
        Host.Click(x, y);
        Host.Frame();
    }

    /// <summary>Whether the last GUI pass drew this text (white space folded).</summary>
    public static bool Shows(string text)
    {
        return Host.Drawn.Any(d => string.Join(" ", d.text.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries)) == text);
    }

    public static float Distance(GameObject a, GameObject b)
    {
        return Vector3.Distance(a.transform.position, b.transform.position);
    }
}
