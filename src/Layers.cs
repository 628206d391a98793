/// <summary>Sorting layer for GetColor: GetIt takes ColorController's layer; any other value is used by name.</summary>
public enum Layers
{
    GetIt,
    Default
}
