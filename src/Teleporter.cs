/*
 * A teleporter tile that admits a move only when the orientation and step direction are allowed.
 * On entry it hides the player and waits for the animation time. It then moves the player to the
 * next target in a rotating list and shows it again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Describes a teleporter tile
/// </summary>
[RequireComponent(typeof(Animator))]
public class Teleporter : TileAsset
{
    // various exposed data
    [SerializeField] private List<Transform> targets;
    [SerializeField] private List<Vector2Int> directionsAccessible;
    [SerializeField] private float animationTime;
    [SerializeField] private List<Orientation> allowedOrientations;
    [SerializeField] private string soundName;

    // animator
    private Animator animator;
    private static readonly int StartTrigger = Animator.StringToHash("Start");

    // ids
    private int currentTargetIndex;

    private void Start()
    {
        animator = GetComponent<Animator>();
    }

    public override bool CanEnter(Vector2Int comingFrom, Vector2Int goingInto, Orientation orientation)
    {
        // An empty orientation list allows every orientation.
        if (allowedOrientations.Any() && !allowedOrientations.Contains(orientation)) {
            return false;
        }

        // The direction is goingInto minus comingFrom, so (3,2) minus (2,2) gives (1,0). An empty
        // list allows every direction.
        if (directionsAccessible.Any() && !directionsAccessible.Any(d => d == (goingInto - comingFrom))) {
            return false;
        }
        
        return true;
    }

    public override void OnEnter(GameObject player) {
        
        animator.SetTrigger(StartTrigger);
        
        if (!string.IsNullOrEmpty(soundName))
            AudioController.Play(soundName);

        player.SetActive(false);

        currentTargetIndex++;
        StartCoroutine(OnCompleteAnimation(player));
    }

    /// <summary>
    /// Teleports the given player
    /// </summary>
    private IEnumerator OnCompleteAnimation(GameObject player)
    {
        yield return new WaitForSeconds(animationTime);
        
        // The index is advanced before this lookup, so with three targets the teleports use index
        // 1, then 2, then 0.
        var target = targets[currentTargetIndex % targets.Count];
        player.transform.position = target.transform.position;
        player.transform.rotation = target.transform.rotation;
            
        player.SetActive(true);
    }

    public override void OnLeave(GameObject player)
    {
    }
}
