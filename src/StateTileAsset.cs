using UnityEngine;

/// <summary>
/// Describes a tile that a switch turns on or off
/// </summary>
public class StateTileAsset : TileAsset
{
    [SerializeField] private bool isOn;

    public void SwitchState()
    {
        isOn = !isOn;
    }

    public override bool CanEnter(Vector2Int comingFrom, Vector2Int goingInto, Orientation orientation)
    {
        return isOn;
    }

    public override void OnEnter(GameObject player)
    {
    }

    public override void OnLeave(GameObject player)
    {
    }
}
