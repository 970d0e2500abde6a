/// <summary>
/// State of one building level in the build panels. The lists are made with Buildable, Built and
/// UnBuild; the panels test the buildable levels under the other names (Free, Original,
/// CAN_BUILD, Building), which are the same value as Buildable.
/// </summary>
public enum BuildState
{
    Buildable,
    Built,
    UnBuild,
    Free = Buildable,
    Original = Buildable,
    CAN_BUILD = Buildable,
    Building = Buildable,
}
