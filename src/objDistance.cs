/// <summary>Whether an object's description may be read from afar (Far) or only once the player is beside it (Near).</summary>
public enum objDistance
{
    Near,
    Far
}
