/// <summary>Direction of an audio fade: In rises from silence, Out falls to it.</summary>
public enum Fade
{
    In,
    Out
}
