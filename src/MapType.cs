/// <summary>
/// Kinds of fight map; UISelectMapBeh numbers them "0", "1", "2" in this order.
/// </summary>
public enum MapType
{
    Star,
    World,
    Random,
}
