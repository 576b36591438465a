// The engine's part: builds the scenes that the scripts load, as Unity's scene files would.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // The names here are the ones LoadScene uses. Engine.Load kills every old object and then
        // calls the matching builder; an unregistered name makes the dictionary indexer there
        // throw KeyNotFoundException.
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["Maze"] = Maze;
        Engine.scenes["Koniec"] = Koniec;
    }

    static void Menu()
    {
        var menu = new GameObject("Menu");
        menu.AddComponent<Mys>();
        menu.AddComponent<starthry>();
        menu.AddComponent<koniechry>();
    }

    static void Koniec()
    {
        var koniec = new GameObject("Koniec");
        koniec.AddComponent<Navrat>();
        koniec.AddComponent<koniechry>();
        koniec.AddComponent<Mys>();
    }

    static void Maze()
    {
        var ball = Make("Player");
        // The ball is the only object in the maze with a Rigidbody. Engine reports a trigger
        // contact only when one side has a Rigidbody, so coins, gem and trap can only fire on
        // touching the ball.
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<Renderer>();
        ball.AddComponent<PlayerController>().sila = 6;
        ball.AddComponent<Neviditelnost>();
        // The camera starts 5 up and 8 back from the ball at the origin; the tests expect this
        // offset to hold as the ball rolls.
        var camera = Make("Main Camera", 0, 5, -8);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraController>().player = ball;
        var score = Make("Score");
        score.AddComponent<Text>();
        Make("Skore").AddComponent<Skore>().scoreText = score;
        var timer = Make("Timer");
        timer.AddComponent<DisplayScore>().casovac = timer.AddComponent<Text>();
        Make("Pause").AddComponent<Pauza>().pauza = Make("Pause panel");
        // Coins sit at z 0, on the ball's starting line, so rolling along +x reaches Coin 10 at x
        // 2 before Coin 20 at x 5.
        Coin("Coin 10", 2, 10);
        Coin("Coin 20", 5, 20);
        Trigger(Make("Gem", 0, 0, 3)).tag = "Gem";
        Wall("Wall 1", -3, 0).AddComponent<CezStenu>();
        Wall("Wall 2", -3, 2).AddComponent<NewBehaviourScript>();
        var ghost = Make("Ghost", 3, 0, 3);
        ghost.AddComponent<Renderer>();
        ghost.AddComponent<Skill>();
        Make("Chaser", -10, 0, -10).AddComponent<NasledujMa>().hrac = ball.transform;
        Make("Watcher", 10, 0, 10).AddComponent<PozerajSaNaMna>().hrac = ball.transform;
        Make("Wanderer", 20, 0, -10).AddComponent<Pohyby>();
        Make("Patroller", -10, 0, 10).AddComponent<cestaBota>().speed = 1;
        var obstacle = Make("Obstacle", -5, 0, 5).AddComponent<Scripttt>();
        obstacle.gula = ball;
        obstacle.a = 2;
        obstacle.b = 1;
        Trigger(Make("Trap", 0, 0, -3)).AddComponent<Znicenie>().objekt = ball;
    }

    static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        // The GameObject constructor adds the object to Engine.objects, so everything built here
        // is live in the scene at once.
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static GameObject Trigger(GameObject o)
    {
        // With the default radius of 0.5 on both colliders, a trigger and the ball touch once
        // their centres are closer than 1.
        o.AddComponent<Collider>().isTrigger = true;
        return o;
    }

    static void Coin(string name, float x, int hodnota)
    {
        var coin = Trigger(Make(name, x));
        coin.AddComponent<Renderer>();
        coin.AddComponent<Rotator>().hodnota = hodnota;
    }

    static GameObject Wall(string name, float x, float z)
    {
        var wall = Make(name, x, 0, z);
        // This collider is not a trigger, so Engine never raises an event for a wall touching the
        // ball and never stops the ball's motion.
        wall.AddComponent<Collider>();
        wall.AddComponent<Renderer>();
        return wall;
    }
}
