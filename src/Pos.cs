/// <summary>The side of an object the player stands on.</summary>
public enum Pos
{
    Left,
    Right
}
