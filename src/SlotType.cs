/// <summary>
/// Place of a slot in the map carousel; None before Init.
/// </summary>
public enum SlotType
{
    None,
    Left,
    Middle,
    Right,
}
