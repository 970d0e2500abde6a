using Thrift.Collections;
using protocol;

/// <summary>
/// Gets the building levels the player chose to build; null when nothing is built.
/// </summary>
public delegate void FightBuildDelegate(THashSet<BuildLevel> buildLevelSet);
