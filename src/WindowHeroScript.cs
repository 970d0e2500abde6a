/*
 * Window subclass that only exposes a UIHeroCardScript reference.
 */
using UnityEngine;
using zillionaire.module.herocard;

public class WindowHeroScript : AbsUIWindow {

    public UIHeroCardScript hero;
}
