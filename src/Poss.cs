/// <summary>The side of a simple object the player stands on.</summary>
public enum Poss
{
    Left,
    Right
}
