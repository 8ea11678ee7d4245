/*
 * A tile that admits entry only in listed orientations; once it and every linked finish tile are
 * occupied, it fires each one's "Start" animation trigger and advances to the next level. Leaving
 * clears the occupied flag.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class Finish : TileAsset
{
    public bool isStandingOn;
    [SerializeField] private List<Finish> otherFinishes;
    [SerializeField] private List<Orientation> allowedOrientations;
    private Animator animator;

    private static readonly int StartTrigger = Animator.StringToHash("Start");

    private void Start()
    {
        animator = GetComponent<Animator>();
    }
    
    public override bool CanEnter(Vector2Int comingFrom, Vector2Int goingInto, Orientation orientation)
    {
        // Only orientation is checked; the coming-from and going-into positions are ignored.
        return allowedOrientations.Contains(orientation);
    }

    public override void OnEnter(GameObject player)
    {
        isStandingOn = true;
        // Returns early while any linked finish is unoccupied; with an empty list, this finish
        // alone completes the level.
        foreach (Finish finish in otherFinishes)
        {
            if (!finish.isStandingOn)
            {
                return;
            }
        }
        
        animator.SetTrigger(StartTrigger);
        foreach (Finish finish in otherFinishes)
        {
            finish.animator.SetTrigger(StartTrigger);
        }
        SceneController.Nextlevel();
    }

    public override void OnLeave(GameObject player)
    {
        isStandingOn = false;
    }
}
