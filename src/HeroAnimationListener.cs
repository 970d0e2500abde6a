/*
 * Takes the hero's jump callbacks: at the peak it moves the hero to the move state's next tile,
 * and on landing it plays the map's jump sound. The done callback does nothing.
 */
using UnityEngine;

using sound;

public class HeroAnimationListener : MonoBehaviour {

    public HeroBeh hero;

    public void JumpToppestCallback()
    {
        hero.MoveToTile(hero.heroStateMachine.moveState.NextTileIndex);
    }

    public void JumpFallDownCallback()
    {
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.Jump);
    }

    public void JumpDoneCallback()
    {
    }
}
