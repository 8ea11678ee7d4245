/// <summary>
/// Describes the facing of the player
/// </summary>
public enum Orientation
{
    Up,
    Right,
    Down,
    Left
}
