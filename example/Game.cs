// Host example: the engine's part, building scene "game" and running it on typed input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Templates made before any scene loads; LoadScene then moves them out of the live list, so they
/// get no frames and are handed to the player as Snowball and Snowman.
/// </summary>
public static class Game
{
    static GameObject ball = new(new Rigidbody(), new snowball()), snowman = new(new enemy());
    public static player Player;

    static Game()
    {
        // The snowman template's child collider carries the "enemy" tag; Instantiate copies
        // children, so each copy of the template brings one tagged object, which Frames and the
        // tests count.
        new GameObject(new SphereCollider { radius = 1 }) { tag = "enemy", transform = { parent = snowman.transform, localPosition = new Vector3(0, 1, 0) } };
        SceneManager.scenes["game"] = Build;
    }

    static void Build()
    {
        // Ground: radius 1000 centred 1000 below the origin, so its surface sits at y 0 there.
        new GameObject(new SphereCollider { radius = 1000 }) { transform = { localPosition = new Vector3(0, -1000, 0) } };
        var restart = new Button();
        var endScreen = new GameObject(restart);
        endScreen.SetActive(false);
        var body = new GameObject(Player = new player
        {
            shoot = 1500, ammo = 10, Snowball = ball, Snowman = snowman, score = new Text(), Ammo = new Text(),
            finalScore = new Text(), aim = new Image(), endScreen = endScreen, restart = restart
        }) { tag = "Player" };
        snowman.GetComponent<enemy>().playerObj = body;
        // Must stay the body's first child, because Frames reads GetChild(0) for the view angles.
        new GameObject { transform = { parent = body.transform, localPosition = new Vector3(0, 1.5f, 0) } };
    }

    public static string Load()
    {
        SceneManager.LoadScene("game");
        return Frames(1);
    }

    public static string Play(string line)
    {
        var words = line.Split(' ');
        // While the end screen is hidden, a restart only advances one frame.
        if (line == "restart")
        {
            if (Player.endScreen.activeSelf)
                Player.restart.onClick.Invoke();
            return Frames(1);
        }
        // Any third word makes a click. Engine.Frame clears the mouse and click after one frame,
        // so only the first of the 101 frames sees this input.
        Input.mouse = new Vector3(float.Parse(words[0]), float.Parse(words[1]), 0);
        Input.click = words.Length > 2;
        return Frames(101);
    }

    static string Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
        var view = Player.transform.GetChild(0).eulerAngles;
        var snowmen = Engine.live.Where(o => o.tag == "enemy").Select(o => $" {o.transform.position.x:0.0},{o.transform.position.z:0.0}");
        return $"snowmen{string.Concat(snowmen)}\nview {view.x:0.0} {view.y:0.0} score {Player.score.text} ammo {Player.Ammo.text}"
            + (Player.endScreen.activeSelf ? " final " + Player.finalScore.text : "");
    }

    public static void Main()
    {
        Console.WriteLine(Load());
        while (Console.ReadLine() is string line)
            Console.WriteLine(Play(line));
    }
}
