/// <summary>
/// Page a dragged page item settles on.
/// </summary>
public enum EndPage
{
    Last,
    Current,
    Next,
}
