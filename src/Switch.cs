/*
 * A switch tile that any move may enter; each entry toggles its open state, fires the matching
 * animator trigger, plays a sound and flips the state of every linked state tile.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Describes a switch that can be activated or otherwise
/// </summary>
[RequireComponent(typeof(Animator))]
public class Switch : TileAsset
{
    // various
    public List<StateTileAsset> toActivate;
    
    // animator
    private Animator animator;
    private static readonly int StartTrigger = Animator.StringToHash("Start");
    private static readonly int StopTrigger = Animator.StringToHash("Stop");
    private bool isOpen;

    private void Start()
    {
        animator = GetComponent<Animator>();
    }

    public override bool CanEnter(Vector2Int comingFrom, Vector2Int goingInto, Orientation orientation)
    {
        return true;
    }

    public override void OnEnter(GameObject player) {
        
        // The trigger is chosen from the state before toggling, so the first entry fires Start and
        // the second fires Stop.
        animator.SetTrigger(isOpen ? StopTrigger : StartTrigger);
        AudioController.Play("Switch");
        isOpen = !isOpen;
        
        foreach (var asset in toActivate) {
            asset.SwitchState();
        }
    }

    public override void OnLeave(GameObject player)
    {
    }
}
