/*
 * Map picker for a room: drag events from UIMapController write the chosen map type into
 * RoomModule, refresh the description label and toggle the help button. The help button opens the
 * World or Star help panel.
 */
using config;
using System;
using UnityEngine;

public class SelectMapBeh : MonoBehaviour
{
	public UIButton helpBtn;
	public UIPanel worldHelpPanel;
	public UIPanel starHelpPanel;
	public UILabel mapDesLabel;
	public UIMapController mapController;
	
	private UIPanel curHelpPanel;

	void Start () {
		// onDragging is assigned, replacing any earlier handler, while onDragFinished is appended
		// to, so SelectMapFinish and every slot's ShowNewSprite all run when a drag finishes.
		UIMapController.Instance().onDragging = Dragging;
		UIMapController.Instance().onDragFinished += SelectMapFinish;
		foreach (UIMovebleSlot item in mapController.slots)
		{
			UIMapController.Instance().onDragFinished += item.ShowNewSprite;
		}
		SetMapDes();
		// The help button is hidden for Random maps, matching HelpBtnClick, which opens nothing
		// for Random.
		helpBtn.gameObject.SetActive(RoomModule.Instance().mapType != MapType.Random);
	}
	
	void Dragging()
	{
		// Help stays hidden for the whole drag and comes back in SelectMapFinish.
		helpBtn.gameObject.SetActive(false);
	}
	
	void SelectMapFinish()
	{
		RoomModule.Instance().mapType = UIMapController.Instance().GetCurrentItem().mapType;
		helpBtn.gameObject.SetActive(RoomModule.Instance().mapType != MapType.Random);
		SetMapDes();
	}

	public void HelpBtnClick()
	{
		switch (RoomModule.Instance().mapType)
		{
		case MapType.World:
			worldHelpPanel.gameObject.SetActive(true);
			curHelpPanel = worldHelpPanel;
			break;
		case MapType.Star:
			starHelpPanel.gameObject.SetActive(true);
			curHelpPanel = starHelpPanel;
			break;
		case MapType.Random:
			break;
		default:
			LogModule.LogWarning("Help map btn click, the mapType has er: " + RoomModule.Instance().mapType, null);
			break;
		}
	}

	private void SetMapDes()
	{
		switch (RoomModule.Instance().mapType)
		{
		case MapType.World:
			mapDesLabel.text = Config.GetTranslateDescription("6000006");
			break;
		case MapType.Star:
			mapDesLabel.text = Config.GetTranslateDescription("6000027");
			break;
		case MapType.Random:
			mapDesLabel.text = Config.GetTranslateDescription("6000036");
			break;
		default:
			LogModule.LogWarning("Set map describe, the mapType has er: " + RoomModule.Instance().mapType, null);
			break;
		}
	}

	public void CloseBtnClick()
	{
		// curHelpPanel is set only by a World or Star HelpBtnClick, so one of those must have run
		// before this is called.
		curHelpPanel.gameObject.SetActive(false);
	}
}
