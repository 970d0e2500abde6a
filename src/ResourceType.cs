/// <summary>
/// Type of a packed resource, read as an int from the resource list (Resource.ResType).
/// </summary>
public enum ResourceType
{
}
