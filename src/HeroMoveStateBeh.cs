/*
 * Moves a hero tile by tile around a 32-tile ring using a HeroMoveData. OnEnter sets the
 * destination, queues camera targets for the local player's hero and starts the first jump.
 * MoveToNextTile picks the next tile and clip, Update lerps the position each frame, and
 * WaitForJumpDone lands the hero, then either jumps again or finishes. heroMoveData.distance is
 * the shared step counter and is shrunk toward zero after each landing.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroMoveStateBeh : AbsHeroStateBeh
{
	private AnimationClip jumpAnimClip;
	private AnimationClip bigJumpAnimClip;

    private HeroMoveData heroMoveData;

    private int nextTileIndex;
    private int desTileIndex;

    private Vector3 lastPos = Vector3.zero;
    private Vector3 desPos = Vector3.zero;

	private float speed = 1f;

    private float duration;

	public static readonly string HeroJumpAnim = "HeroJumpAnim";
	public static readonly string HeroBigJumpAnim = "HeroBigJumpAnim";

	public override void OnEnter (object arg)
	{
		heroBeh.tileLayerBeh.CloseSelectedTip();
		heroMoveData = (HeroMoveData)arg;
		speed = heroMoveData.speed;
		jumpAnimClip = heroBeh.baseAnim.GetClip(HeroJumpAnim);
		bigJumpAnimClip = heroBeh.baseAnim.GetClip(HeroBigJumpAnim);
		// Wraps at 32: from tile 30 with distance 5, the destination is 3.
		desTileIndex = (heroBeh.CurTileIndex + heroMoveData.distance) % 32;

		// 攝影機跟隨移動
		if (heroBeh.fight2dScene != null && heroBeh.followCameraBeh != null && heroBeh.PlayerIndex == FightModule.Instance().MyPlayerIndex)
		{
			heroBeh.fight2dScene.CameraZoomIn();
			Queue<CameraFollowTarget> cameraTargetQueue = new Queue<CameraFollowTarget>();
			Transform fight2dSceneTrans = heroBeh.fight2dScene.transform;
			Transform tileLayerTrans = heroBeh.tileLayerBeh.transform;

			Vector3 nextTileLocalPos;
			Vector3 tileWorldPos;
			Vector3 fight2dSceneLocalPos;
			float duration = jumpAnimClip.length / heroMoveData.speed;
            // Camera targets go only to the first step, the last step and tiles at a multiple of 4
            // but not of 8; lastTower remembers the step of the previous target.
            for (int i = 1, lastTower = 0; i <= heroMoveData.distance; i++)
			{
                int logicTileIndex = heroBeh.CurTileIndex + i;
                bool isNearTower = (logicTileIndex % 4 == 0) && (logicTileIndex % 8 != 0);
                bool isNeedFollow = isNearTower || i == 1 || i == heroMoveData.distance;
                if (isNeedFollow)
                {
					nextTileLocalPos = heroBeh.tileLayerBeh.GetTileBeh(logicTileIndex % 32).transform.localPosition;
					tileWorldPos = tileLayerTrans.localToWorldMatrix.MultiplyPoint(nextTileLocalPos);
					fight2dSceneLocalPos = fight2dSceneTrans.worldToLocalMatrix.MultiplyPoint(tileWorldPos);
                    // Each target lasts all jumps since the previous one: targets at steps 1 and 4
                    // last 1 and 3 jumps.
                    CameraFollowTarget target = new CameraFollowTarget(fight2dSceneLocalPos, (i - lastTower) * duration, 0);
                    // Tile 0 takes the big jump, so its extra time over a normal jump is added.
                    if (logicTileIndex % 32 == 0)
                    {
                        target.duration += (bigJumpAnimClip.length / speed) - duration;
                    }
					cameraTargetQueue.Enqueue(target);
                    lastTower = i;
                }
			}

			heroBeh.followCameraBeh.Follow(cameraTargetQueue, null);
		}

		lastPos = heroBeh.transform.localPosition;
		desPos = heroBeh.transform.localPosition;
		PlayAnimation (HeroBeh.IdleAnim, null);

		// 發送離開訊息
		AbsTileBeh lastTileBeh = heroBeh.tileLayerBeh.GetTileBeh(heroBeh.CurTileIndex);
		// Leaving the start tile is reported only at speed 1.
		if (heroMoveData.speed == 1f)
		{
			lastTileBeh.OnStepOut();
		}

		heroBeh.ShowFootHalo(false);
		heroBeh.ShowStar(true);
		MoveToNextTile ();
	}

	private IEnumerator DisappearStarEffect()
	{
		yield return new WaitForSeconds(1f);
		heroBeh.ShowStar(false);
	}

	void Update ()
	{
		// Unity calls Update whatever the machine's state is, so the hero is moved only while this
		// state is current.
		if(this.heroBeh.heroStateMachine.curState != this) {
			return;
		}
		duration += Time.deltaTime;

		// Progress is elapsed time over clip length divided by speed: a 1 s clip at speed 2 lands
		// in 0.5 s, and Lerp clamps at desPos.
		float jumpAnimLength = nextTileIndex == 0 ? bigJumpAnimClip.length : jumpAnimClip.length;

		float desX = Mathf.Lerp(lastPos.x, desPos.x, duration / (jumpAnimLength / speed));
		float desY = Mathf.Lerp(lastPos.y, desPos.y, duration / (jumpAnimLength / speed));
		
		heroBeh.transform.localPosition = new Vector3(desX, desY, heroBeh.transform.localPosition.z);
	}

	private void MoveToNextTile()
	{	
		// Takes one step in the direction of the distance, wrapping both ways: 31 forward gives 0,
		// and 0 backward gives 31.
		nextTileIndex = ((heroBeh.CurTileIndex + Math.Sign(heroMoveData.distance)) % 32 + 32) % 32;

		// 跳過塔時速度減半
		speed = nextTileIndex == 0 ? heroMoveData.speed / 2f : heroMoveData.speed;

		heroBeh.baseAnim[HeroJumpAnim].speed = speed;

		lastPos = desPos;
		desPos = heroBeh.tileLayerBeh.GetRolePosByTileIndex(nextTileIndex).localPosition;

		duration = 0f;

		heroBeh.baseAnim.Stop();

		// The big jump clip plays only at speed 1; at other speeds, tile 0 uses the normal jump at
		// half speed.
		if (nextTileIndex == 0 && heroMoveData.speed == 1f)
		{
			heroBeh.baseAnim.Play(HeroBigJumpAnim);
		}
		else
		{
			heroBeh.baseAnim.Play(HeroJumpAnim);
		}

		StartCoroutine(WaitForJumpDone());
	}

	private IEnumerator WaitForJumpDone()
	{
		while (heroBeh.baseAnim.IsPlaying(HeroJumpAnim) || heroBeh.baseAnim.IsPlaying(HeroBigJumpAnim))
		{
			yield return null;
		}

		// OnExit nulls heroMoveData, so a wait that outlives the state ends here.
		if (heroMoveData == null) {
			yield return null;
			yield break;
		}

		heroBeh.tileLayerBeh.StepOnTile(nextTileIndex);
		// Moves one step toward zero and keeps the sign: -3 becomes -2.
		heroMoveData.distance = Math.Sign(heroMoveData.distance) * (Math.Abs(heroMoveData.distance) - 1);

		
		AbsTileBeh curTileBeh = heroBeh.tileLayerBeh.GetTileBeh(heroBeh.CurTileIndex);

		StopCoroutine("WaitForJumpDone");
		// If steps remain, the tile is only passed and the next jump starts; otherwise this is the
		// final landing.
		if (heroMoveData.distance != 0) {
			curTileBeh.OnPassBy();
			MoveToNextTile();
		} else {
			if(this.heroBeh.fight2dScene != null && this.heroBeh.followCameraBeh != null && this.heroBeh.PlayerIndex == FightModule.Instance().MyPlayerIndex) {
				this.heroBeh.fight2dScene.CameraZoomOut();
				this.heroBeh.followCameraBeh.Reset(0f, null);
			}

			curTileBeh.OnStepIn();
			heroBeh.tileLayerBeh.ArriveDestination();
			
			heroBeh.transform.localPosition = desPos;
			heroBeh.MoveToTile (nextTileIndex);
			
			if (heroMoveData.playAnimationDoneDelegate != null) {
				heroMoveData.playAnimationDoneDelegate();
			}
			
			heroBeh.heroStateMachine.TranslateState(heroBeh.heroStateMachine.idleState);
		}
	}

	public override void OnExit (object arg)
	{
		StopCoroutine("WaitForJumpDone");
		StartCoroutine(DisappearStarEffect());

		LogModule.Log("***********MoveDone " + heroBeh.PlayerIndex + ": " + desTileIndex);

		heroMoveData = null;
		lastPos = Vector3.zero;
		desPos = Vector3.zero;
		nextTileIndex = -1;
		desTileIndex = -1;
		duration = 0f;
	}

	public int NextTileIndex
	{
		get
		{
			return nextTileIndex;
		}
	}
}
