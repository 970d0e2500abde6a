/*
 * Auto-play panel shown only for the local player. Its button toggles FightModule between auto and
 * manual play, and the button spins while the panel is active.
 */
using System;
using UnityEngine;
using protocol;

public class FightAutoPlayPanelBeh : AbsFightPanelBeh {

    public GameObject autoBtn;

	public void Show(PlayerEnum playerIdx)
	{
        if (playerIdx.Equals(FightModule.Instance().MyPlayerIndex)) {
            base.Show();
        }
	}

    public void OnAutoPlayButtonClick(){
        if (FightModule.Instance().IsAutoPlay())
        {
            FightModule.Instance().CancelAutoPlay();
        }
        else
        {
            FightModule.Instance().AutoPlay();
        }
    }

    public void CancelAuto(PlayerEnum playerIdx)
    {
        if (playerIdx.Equals(FightModule.Instance().MyPlayerIndex))
        {
            gameObject.SetActive(false);
        }
    }
	void Update ()
	{
		// Turns the button about its z axis by 200 degrees per second in the negative direction.
		// Scaling by deltaTime keeps the speed independent of frame rate.
		autoBtn.transform.Rotate(-1 * Vector3.forward * Time.deltaTime * 200);
	}
}
