/*
 * xUnit checks that drive the game only through Game.Load and Game.Play, reading the snowmen from
 * the engine's live list and the returned status line.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        // The points field is static, so it is reset before each test's fresh scene load.
        player.points = 0;
        Game.Load();
    }

    static GameObject[] Snowmen() => Engine.live.Where(o => o.tag == "enemy").ToArray();

    [Fact]
    public void Look()
    {
        Assert.Contains("view 280.0 30.0 ", Game.Play("10 100"));
        Assert.Contains("view 70.0 30.0 ", Game.Play("0 -100"));
    }

    [Fact]
    public void Spawn()
    {
        Assert.Equal(10, Snowmen().Length);
        Assert.All(Snowmen().SelectMany(o => new[] { o.transform.position.x, o.transform.position.z }), v => Assert.InRange(Math.Abs(v), 5, 35));
    }

    [Fact]
    public void ThrowAndHit()
    {
        // Puts the first snowman ten units along z from the origin, where the player body stands.
        Snowmen()[0].transform.parent.localPosition = new Vector3(0, 0, 10);
        Assert.EndsWith("score 10 ammo 9", Game.Play("0 0 click"));
        Assert.Equal(10, Snowmen().Length);
    }

    [Fact]
    public void EndAndRestart()
    {
        player.points = 5;
        // Eleven clicks against ten ammo; only the last returned line is checked.
        var shown = Enumerable.Repeat("0 -100 click", 11).Select(Game.Play).ToArray()[^1];
        Assert.EndsWith("score 5 ammo 0 final 5", shown);
        Assert.False(Game.Player.aim.enabled);
        Assert.EndsWith("score 0 ammo 10", Game.Play("restart"));
    }
}
