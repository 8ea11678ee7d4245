/*
 * Derives from Level, and xUnit makes a new instance for each test, so every test gets a freshly
 * built level. Stub state stays static and carries over between tests: the scene index, the Engine
 * clock and its waiting routines, and the AudioController instance. For that reason the finish
 * test compares against the index it reads at its own start.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Runs each tile job on a new example level
/// </summary>
public class TileTests : Level
{
    [Fact]
    public void SwitchTogglesItsTiles()
    {
        var animator = lever.GetComponent<Animator>();
        lever.OnEnter(player);
        Assert.True(door.CanEnter(At, Up, Orientation.Up));
        // The stub Animator keeps only the most recent trigger hash.
        Assert.Equal(Animator.StringToHash("Start"), animator.lastTrigger);
        lever.OnEnter(player);
        Assert.False(door.CanEnter(At, Up, Orientation.Up));
        Assert.Equal(Animator.StringToHash("Stop"), animator.lastTrigger);
        // One click is expected for each of the two lever uses.
        Assert.Equal(2, click.plays);
    }

    [Fact]
    public void TeleporterAdmitsThenMovesThePlayer()
    {
        Assert.False(teleporter.CanEnter(At, Up, Orientation.Down));
        Assert.False(teleporter.CanEnter(Up, At, Orientation.Up));
        Assert.True(teleporter.CanEnter(At, Up, Orientation.Up));
        teleporter.OnEnter(player);
        Assert.False(player.activeSelf);
        Engine.Advance(0.5f);
        Assert.Equal((true, door.transform.position), (player.activeSelf, player.transform.position));
    }

    [Fact]
    public void FinishEndsTheLevelOnceAllAreStoodOn()
    {
        int index = SceneIndex;
        Assert.False(first.CanEnter(At, Up, Orientation.Left));
        first.OnEnter(player);
        // Leaving the first finish before the second is stood on is expected to keep the scene,
        // and re-entering then advances it by one.
        first.OnLeave(player);
        second.OnEnter(player);
        Assert.Equal(index, SceneIndex);
        first.OnEnter(player);
        Assert.Equal(index + 1, SceneIndex);
    }
}
