// The engine's part for this game, on the stand-in in stubs/: the build's scenes, each made in code
// when it loads, with the objects that its scripts use and the field values a scene would set.
// No art: sounds, skins and pictures are blank placeholders.
using UnityEngine;

/// <summary>
/// Each scene is built in code by Build, and its indices follow Names.
/// </summary>
public static class Scenes
{
    /// <summary>The build's scenes, in the order the scripts load them.</summary>
    public static readonly string[] Names = { "Start", "CATCH 1", "CATCH 2", "DREAM", "CATCH 3", "CATCH 4", "MARATHON", "Menu", "Congratulations" };

    /// <summary>
    /// One blank skin is shared by every scene and script.
    /// </summary>
    static readonly GUISkin Skin = new GUISkin();

    /// <summary>Names the build and loads scene 0, as the engine does at start-up.</summary>
    public static void Start()
    {
        // Build is handed over before LoadLevel(0), so the engine can call it when Start loads.
        Host.Build(Names, Build);
        Host.LoadLevel(0);
    }

    /// <summary>Makes the objects of scene index; the engine calls it when the scene loads.</summary>
    public static void Build(int index)
    {
        // Catch gets the remaining indices 1, 2, 4 and 5, so index 4 is CATCH 3 and index 5 is
        // CATCH 4.
        if (index == 0) Make("KongregateAPI", Vector3.zero, null).AddComponent<Load>();
        else if (index == 3) Dream();
        else if (index == 6) Marathon();
        else if (index == 7) MainMenu();
        else if (index == 8) Make("Congratulations", Vector3.zero, null).AddComponent<Cong>().MenuSkin = Skin;
        else Catch(index);
    }

    static GameObject Make(string name, Vector3 position, Transform parent)
    {
        GameObject made = new GameObject(name);
        // The parent goes on first, so the position below is in world space, because setting the
        // parent keeps the world position.
        made.transform.parent = parent;
        made.transform.position = position;
        return made;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip(name, 1);
    }

    static GameObject Picture(string name, bool shown)
    {
        GameObject picture = Make(name, Vector3.zero, null);
        picture.AddComponent<GUITexture>().enabled = shown;
        return picture;
    }

    static void MainMenu()
    {
        GameObject menuObject = Make("Menu", Vector3.zero, null);
        menuObject.AddComponent<AudioSource>().clip = Clip("click");
        Ichickenmenu menu = menuObject.AddComponent<Ichickenmenu>();
        menu.MainSkin = menu.CatchSkin = menu.DreamSkin = menu.MarathonSkin = menu.WarningSkin = Skin;
        menu.target = Picture("Credits", false).transform;
        // Every public field of Ichickenmenu whose name contains "Badge" gets a hidden picture, so
        // each such field must take a GameObject.
        foreach (System.Reflection.FieldInfo field in typeof(Ichickenmenu).GetFields())
            if (field.Name.Contains("Badge")) field.SetValue(menu, Picture(field.Name, false));
        menu.help1 = Host.Prefab("Red chicken");
        menu.help2 = Host.Prefab("White chicken");
        menu.help3 = Host.Prefab("Neighbour's pig");
        menu.help4 = Host.Prefab("Rooster");
        menu.help5 = Host.Prefab("Farmer");
        menu.help6 = Picture("Level catch", true);
        menu.help7 = Picture("Level dream", true);
        menu.help8 = Picture("Level marathon", true);
        // The three level pictures keep their textures enabled while their objects are off, so
        // switching an object on is enough to show it.
        menu.help6.active = menu.help7.active = menu.help8.active = false;
        GameObject chick = Make("Chick", new Vector3(-3, 0, 5), null);
        chick.AddComponent<Animation>();
        menuchc calls = chick.AddComponent<menuchc>();
        calls.SoundClip1 = Clip("chick call 1");
        calls.SoundClip2 = Clip("chick call 2");
        calls.SoundClip3 = Clip("chick call 3");
        calls.SoundClip4 = Clip("chick call 4");
        calls.SoundClip5 = Clip("chick call 5");
        GameObject camera = Make("Main Camera", new Vector3(0, 1, -10), null);
        camera.AddComponent<Camera>();
        camera.AddComponent<smoothlookat>().target = Make("Help board", new Vector3(10, 1, -2), null).transform;
    }

    /// <summary>The round, with the field as obj: the farmer and the animals appear after the countdown.</summary>
    static PigChaseGame Round(Vector3 farmerAt)
    {
        GameObject game = Make("Game", Vector3.zero, null);
        game.AddComponent<AudioSource>();
        PigChaseGame round = game.AddComponent<PigChaseGame>();
        round.GameSkin = Skin;
        round.start = true;
        round.ChickSound = Clip("hen");
        round.PigSound = Clip("pig");
        round.achv = Clip("badge");
        round.obj = Make("Field", Vector3.zero, null);
        round.GoSignObject = Make("Go sign", Vector3.zero, null);
        round.FinishSignObject = Make("Finish sign", Vector3.zero, null);
        round.EggBadge1 = Picture("Badge 1", true);
        round.EggBadge2 = Picture("Badge 2", true);
        round.EggBadge3 = Picture("Badge 3", true);
        // The farmer and the animals go under the field after it is switched off, so they stay out
        // of the active hierarchy until the field is turned on.
        foreach (GameObject hidden in new[] { round.obj, round.GoSignObject, round.FinishSignObject, round.EggBadge1, round.EggBadge2, round.EggBadge3 })
            hidden.active = false;
        GameObject farmer = Make("Farmer", farmerAt, round.obj.transform);
        farmer.AddComponent<CharacterController>();
        farmer.AddComponent<Animation>();
        farmer.AddComponent<AudioSource>().clip = Clip("yiha");
        round.target = farmer.AddComponent<Ileri>();
        // The round and the farmer refer to each other.
        round.target.target = round;
        round.target.complete = Clip("ready");
        GameObject camera = Make("Main Camera", farmerAt + new Vector3(0, 5, -10), null);
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>().clip = new AudioClip("farm", 30);
        camera.AddComponent<Smooth>().target = farmer.transform;
        return round;
    }

    static GameObject Animal(string name, Vector3 position, PigChaseGame round)
    {
        GameObject animal = Make(name, position, round.obj.transform);
        animal.AddComponent<Animation>();
        animal.AddComponent<AudioSource>();
        return animal;
    }

    /// <summary>CATCH 1, 2, 3 and 4: hens in the pen; CATCH 2 adds a white hen, 3 a rooster, 4 the neighbour's pig.</summary>
    static void Catch(int index)
    {
        PigChaseGame round = Round(Vector3.zero);
        round.normallevel = true;
        // Only CATCH 4 (index 5) spawns the pig.
        round.pigspawn = index == 5;
        GameObject farmer = round.target.gameObject;
        for (int i = 0; i < 8; i++)
        {
            // Only in CATCH 2 is the first hen white.
            bool white = i == 0 && index == 2;
            // Hen i stands 45·i degrees round y, at 12 + 3·i from the centre: hen 0 at (0, 0, 12),
            // hen 2 at (18, 0, 0), hen 7 at 33.
            Chickscript hen = Animal(white ? "White hen" : "Hen", Quaternion.Euler(0, 45 * i, 0) * new Vector3(0, 0, 12 + 3 * i), round).AddComponent<Chickscript>();
            hen.Player = farmer;
            hen.target = round;
            hen.resetplace = true;
            hen.animal = white ? 2 : 1;
        }
        if (index == 4)
        {
            GameObject rooster = Animal("Rooster", new Vector3(20, 0, 20), round);
            Rooster chaser = rooster.AddComponent<Rooster>();
            chaser.target = round;
            chaser.MainClip = Clip("rooster");
            // It is made at world (20, 0.46, 20) under the rooster at (20, 0, 20), so it sits 0.46
            // above him at a hundredth of his scale.
            GameObject zzz = Make("zzz", new Vector3(20, 0.46f, 20), rooster.transform);
            zzz.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
            zzz.AddComponent<Renderer>().enabled = false;
            zzz.AddComponent<rsleep>();
        }
        if (index == 5)
        {
            // The pig is not under the field and is switched off itself, so turning the field on
            // does not show it.
            GameObject pig = Make("Neighbour's pig", new Vector3(-37, 0, 0), null);
            pig.AddComponent<Animation>();
            PigAttacker attacker = pig.AddComponent<PigAttacker>();
            attacker.Player = farmer;
            attacker.target = round;
            pig.active = false;
            round.PigObject = pig;
        }
    }

    /// <summary>DREAM: a track along z to the lap point at 400, chicks on it, the giant rooster behind.</summary>
    static void Dream()
    {
        PigChaseGame round = Round(Vector3.zero);
        round.horozkac = true;
        round.target.horozkac = true;
        round.target.lappoint = Make("Lap point", new Vector3(0, 0, 400), null);
        // Apart from the first, the chicks alternate x = ±3 at z = 40 + 30·i, from (−3, 0, 70) to
        // (−3, 0, 370), all short of the lap point.
        for (int i = 0; i < 12; i++)
        {
            // The first one sits where the farmer is when the chicks start looking for him, at 4 s.
            ibnekenan chick = Animal("Chick", i == 0 ? new Vector3(0, 0, 9) : new Vector3(i % 2 == 0 ? 3 : -3, 0, 40 + 30 * i), round).AddComponent<ibnekenan>();
            chick.gameObject.AddComponent<CharacterController>();
            chick.target = round;
            chick.run = 0.5f;
            // Every third chick, i = 2, 5, 8 and 11, is animal 2.
            chick.animal = i % 3 == 2 ? 2 : 1;
            chick.SoundClip1 = chick.SoundClip2 = chick.SoundClip3 = chick.SoundClip4 = chick.SoundClip5 = Clip("chick");
        }
        GameObject giant = Animal("Giant rooster", new Vector3(0, 0, -45), round);
        giant.AddComponent<CharacterController>();
        Hugerooster rooster = giant.AddComponent<Hugerooster>();
        rooster.target = round;
        for (int i = 1; i <= 19; i++)
        {
            // Waypoint i is at z = −40 + 26·(i − 1): waypoint 1 is at −40, just ahead of the giant
            // at −45, and waypoint 19 is at 428, past the lap point.
            GameObject waypoint = Make("Waypoint" + i, new Vector3(0, 0, -40 + 26 * (i - 1)), null);
            waypoint.tag = "zomb";
            // Hugerooster needs public fields Waypoint1 to Waypoint19, since GetField gives null
            // for a missing one and SetValue then throws.
            typeof(Hugerooster).GetField("Waypoint" + i).SetValue(rooster, waypoint);
        }
    }

    /// <summary>
    /// MARATHON: one circuit of 20 points, a circle of radius 40 that starts at the lap point
    /// heading along z; the pig runs it ahead of the farmer, the opponent behind.
    /// </summary>
    static void Marathon()
    {
        PigChaseGame round = Round(new Vector3(0, 0, -8));
        round.maraton = true;
        // Only the marathon shows the egg badges that Round hides.
        foreach (GameObject badge in new[] { round.EggBadge1, round.EggBadge2, round.EggBadge3 }) badge.active = true;
        Ileri farmer = round.target;
        farmer.maraton = true;
        farmer.lappoint = Make("Lap point", Vector3.zero, null);
        // There are 21 slots so that points[i] is circuit point i; slot 0 stays empty.
        GameObject[] points = new GameObject[21];
        for (int i = 1; i <= 20; i++)
        {
            // Point i lies at 18·i degrees: i = 1 gives (−2, 0, 12), i = 5 gives (−40, 0, 40), i =
            // 10 gives (−80, 0, 0), and i = 20 is back on the lap point at the origin.
            float angle = i * 18 * Mathf.PI / 180;
            points[i] = Make("Circuit " + i, new Vector3(Mathf.Round(40 * ((float)System.Math.Cos(angle) - 1)), 0, Mathf.Round(40 * (float)System.Math.Sin(angle))), null);
        }
        // Points 4, 8, 12 and 16, with the lap point at 20, split the circuit into fifths.
        farmer.point1 = points[4];
        farmer.point2 = points[8];
        farmer.point3 = points[12];
        farmer.point4 = points[16];
        GameObject pig = Animal("pig", points[1].transform.position, round);
        // The opponent starts at point 17, (−16, 0, −32), behind the farmer at (0, 0, −8).
        GameObject opponent = Animal("Opponent", points[17].transform.position, round);
        // Each carried pig is made at its carrier's position and parented to it, so it moves with
        // the carrier.
        farmer.piggy = Make("Pig in arms", farmer.transform.position, farmer.transform);
        farmer.opppig = Make("Pig in opponent's arms", opponent.transform.position, opponent.transform);
        farmer.piggy.active = farmer.opppig.active = false;
        pigmaraton runner = pig.AddComponent<pigmaraton>();
        runner.Player = farmer.gameObject;
        runner.pig = farmer.piggy;
        runner.target = round;
        runner.run = 10;
        WaypointChaser chaser = opponent.AddComponent<WaypointChaser>();
        // The opponent chases the pig, not the farmer.
        chaser.Player = pig;
        chaser.PigObject = farmer.opppig;
        chaser.target = round;
        chaser.run = 6;
        // Both runners need public fields point1 to point20, and they follow the same circuit.
        for (int i = 1; i <= 20; i++)
        {
            typeof(pigmaraton).GetField("point" + i).SetValue(runner, points[i]);
            typeof(WaypointChaser).GetField("point" + i).SetValue(chaser, points[i]);
        }
    }
}
