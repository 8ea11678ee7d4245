/*
 * Builds one example level in code and runs it through a short script, printing what each step
 * changes. Level puts each object on its own GameObject and uses Engine.Load to fill private
 * serialized fields as the editor would, so those values are in place before any step reads them.
 * The script pulls the lever, enters the teleporter, advances the stub clock by the teleporter's
 * animation time, and then stands on both finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Console;
using static Level;

var level = new Level();
// The door's isOn is never loaded, so it starts false and this prints False.
WriteLine($"door open: {level.door.CanEnter(At, Up, Orientation.Up)}");
level.lever.OnEnter(level.player);
WriteLine($"switch sounds: {level.click.plays}, door open: {level.door.CanEnter(At, Up, Orientation.Up)}");
WriteLine($"teleporter admits down: {level.teleporter.CanEnter(Up, At, Orientation.Up)}, up: {level.teleporter.CanEnter(At, Up, Orientation.Up)}");
level.teleporter.OnEnter(level.player);
WriteLine($"player shown: {level.player.activeSelf}");
// This equals the animationTime loaded for the teleporter, so any routine waiting up to 0.5 s
// resumes during this call.
Engine.Advance(0.5f);
WriteLine($"0.5 s later shown: {level.player.activeSelf}, at {level.player.transform.position}");
level.first.OnEnter(level.player);
WriteLine($"one finish stood on, level {SceneIndex}");
// The tests expect the scene index to rise only once both finishes, each listing the other, are
// stood on.
level.second.OnEnter(level.player);
WriteLine($"both stood on, level {SceneIndex}");

/// <summary>
/// One small level, built as its scene would be
/// </summary>
public class Level
{
    public static readonly Vector2Int At = new(0, 0), Up = new(0, 1);
    public static int SceneIndex => SceneManager.GetActiveScene().buildIndex;
    public GameObject player = new("Player");
    public AudioSource click = Place<AudioSource>("Switch");
    public StateTileAsset door = Place<StateTileAsset>("Door");
    public Switch lever = Place<Switch>("Lever");
    public Teleporter teleporter = Place<Teleporter>("Teleporter");
    public Finish first = Place<Finish>("Finish 1"), second = Place<Finish>("Finish 2");

    public Level()
    {
        // AudioController finds sounds by GameObject name, so the teleporter's soundName "Warp"
        // must match the name given to the second source here.
        Engine.Load(Place<AudioController>("Audio"), ("sounds", new List<AudioSource> { click, Place<AudioSource>("Warp") }));
        lever.toActivate = [door];
        door.transform.position = new(4, 0, 2);
        var facingUp = new List<Orientation> { Orientation.Up };
        // The tests expect the player to end at the second target, the door, whose position is set
        // just above to (4, 0, 2).
        Engine.Load(teleporter, ("targets", new List<Transform> { teleporter.transform, door.transform }), ("animationTime", 0.5f),
            ("directionsAccessible", new List<Vector2Int> { Up }), ("allowedOrientations", facingUp), ("soundName", "Warp"));
        Engine.Load(first, ("otherFinishes", new List<Finish> { second }), ("allowedOrientations", facingUp));
        Engine.Load(second, ("otherFinishes", new List<Finish> { first }), ("allowedOrientations", facingUp));
    }

    private static T Place<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();
}
