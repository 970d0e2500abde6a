/*
 * Prompt that asks whether to send a friend invitation to a player in the room, and sends it when
 * FriendsModule allows.
 */
using System;
using config;
using UnityEngine;
using zillionaire.module.friends;

public class RoomAddFriendScript : MonoBehaviour
{
	/// <summary>
	/// Id saved by Show and sent by AddFriendClick; it must belong to a player RoomModule knows,
	/// since Show reads that player's NickName.
	/// </summary>
	private string addFriendId = string.Empty;
	public UILabel infoLabel;

	public void Show(string id)
	{
		this.addFriendId = id;
		string translateDescription = Config.GetTranslateDescription("6010001");
		translateDescription = translateDescription.Replace("#", RoomModule.Instance().GetPlayerDTO(id).NickName);
		this.infoLabel.text = translateDescription;
		base.gameObject.SetActive(true);
	}

	public void AddFriendClick()
	{
		// When no invite is allowed, the prompt closes and the 1020011 tip is shown on the room window instead.
		if (FriendsModule.Instance().CanInviteFriend())
		{
			// The prompt stays open after a successful request; only OnCloseClick or the refusal
			// path hides it.
			FriendsModule.Instance().InviteFriendReq(this.addFriendId);
		}
		else
		{
			this.OnCloseClick();
			WindowCommonUI.Instance().TipsScreenCenter(WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>().transform, Config.GetTranslateDescription("1020011"), false);
		}
	}

	public void OnCloseClick()
	{
		base.gameObject.SetActive(false);
	}
}
