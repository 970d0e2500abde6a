/// <summary>
/// Direction a page item is dragged in.
/// </summary>
public enum DragMethod
{
    Horizontal,
    Vertical,
}
