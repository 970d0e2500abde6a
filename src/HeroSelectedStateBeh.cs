/*
 * Adds only an animation name constant to the base hero state.
 */
using UnityEngine;

public class HeroSelectedStateBeh : AbsHeroStateBeh
{
    public const string HeroSelectAnim = "HeroSelectAnim";
}
