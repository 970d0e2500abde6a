/*
 * An idle state that adds nothing of its own and keeps the base class's empty hooks.
 */
using UnityEngine;
using protocol;

public class HeroIdleStateBeh : AbsHeroStateBeh
{
}
