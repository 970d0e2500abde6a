/*
 * Holds one instance of each hero state plus the current one, switches between them and forwards
 * Unity's per-frame update to the active state.
 */
using UnityEngine;

public class HeroStateMachineBeh : MonoBehaviour
{
	public HeroBeh heroBeh;

	public HeroIdleStateBeh idleState;
	public HeroSelectedStateBeh selectedState;
	public HeroOperateStateBeh operateState;
	public HeroRollStateBeh rollState;
	public HeroMoveStateBeh moveState;
	public HeroPayStateBeh payCashState;
    public HeroHappyStateBeh happyCashState;
    public HeroBrokeStateBeh brokeState;

	public AbsHeroStateBeh curState;

	public void TranslateState(AbsHeroStateBeh nextState, object arg = null)
	{
		// Null or repeated targets are ignored, so OnEnter never reruns.
		if (nextState == null || this.curState == nextState) {
			return;
		}

		if (this.curState != null) {
			this.curState.OnExit(null);
		}
		
		nextState.OnEnter(arg);

		// This is set only after OnEnter, so during OnEnter the old state is still current.
		this.curState = nextState;
	}

	void Update()
	{
		if (this.curState != null)
		{
			this.curState.OnUpdate();
		}
	}
}
