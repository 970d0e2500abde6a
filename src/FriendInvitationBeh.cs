/*
 * Pop-up that shows a friend's room invitation, lets the player accept or refuse it, and hides
 * itself after a fixed delay. Show fills the labels and picks between the can-enter and
 * can't-enter panels from the ticket shortfall. It then stores the caller's delegate and reparents
 * the pop-up under whichever window is current, before starting the timeout coroutine. Accepting
 * or refusing hides the pop-up and reports the choice through that delegate, while the timeout
 * only hides it. Refusing and timing out both reset the hero window's drag camera depth when the
 * hero window is current, because Show called CommonDragCameraDepth for it with false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using config;
using protocol;
using UnityEngine;
using zillionaire.uicommon;
using zillionaire.module.herocard;

public class FriendInvitationBeh : MonoBehaviour {
	public UILabel friendName;
	public GameObject canEnterRoom;
	public GameObject cantEnterRoom;
	public UILabel ticketPriceLabel;
	public UILabel warnBuyTicketLabel;
	
	/// <summary>
	/// Set by Show and invoked on accept or refuse; the timeout path never calls it.
	/// </summary>
	private ReceiveInvitationDelegate receiveInvitationDelegate;
	
	/// <summary>
	/// Seconds AutoDisappear waits before hiding the pop-up.
	/// </summary>
	public const float FriendInvitationDuration = 10f;
	
	void Awake()
	{
		// The ticket warning text does not depend on the invitation, so it is set once here
		// instead of on every Show.
		this.warnBuyTicketLabel.text = Config.GetTranslateDescription("6010021");
	}

	public void Show(FriendUserInfoDTO dto, EnterRoomLack lackOf, ReceiveInvitationDelegate dele)
	{
		LogModule.LogAssert(dele != null, "ReceiveInvitation is NULL!");
		Dictionary<Window, AbsUIWindow> windowDict = WindowManagerBeh.Instance().windowDict;
		Window curWindow = WindowManagerBeh.curWindow;
		// The invitation sound plays only when the current window's root object is active in the
		// hierarchy.
		if (windowDict[curWindow].gameObject.activeInHierarchy)
		{
			GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0049"));
		}
		this.receiveInvitationDelegate = dele;
		this.friendName.text = Config.GetTranslateDescription("6010016").Replace("#", dto.NickName);
		// The two panels always get opposite states: a missing blue or red ticket shows
		// cantEnterRoom, and any other lackOf shows canEnterRoom.
		this.canEnterRoom.SetActive(lackOf != EnterRoomLack.LackBlueTicket && lackOf != EnterRoomLack.LackRedTicket);
		this.cantEnterRoom.SetActive(lackOf == EnterRoomLack.LackBlueTicket || lackOf == EnterRoomLack.LackRedTicket);
		// Only the two ticket cases write the price; for any other value ticketPriceLabel keeps
		// whatever text it had before.
		switch (lackOf)
		{
		case EnterRoomLack.LackBlueTicket:
			this.ticketPriceLabel.text = Config.Instance().GetConfigIntValue("BlueTicketCost").ToString();
			break;
		case EnterRoomLack.LackRedTicket:
			this.ticketPriceLabel.text = Config.Instance().GetConfigIntValue("RedTicketCost").ToString();
			break;
		}
		// Activation must come before MainDiffHandle, because SetLayer uses
		// GetComponentsInChildren without includeInactive, which finds nothing on an inactive
		// object.
		base.gameObject.SetActive(true);
		WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
		this.MainDiffHandle();
		base.StartCoroutine(this.AutoDisappear());
	}

	public void OnReceiveButtonClick()
	{
		base.StopCoroutine("AutoDisappear");
		base.gameObject.SetActive(false);
		LogModule.LogAssert(this.receiveInvitationDelegate != null, "ReceiveInvitation is NULL!");
		this.receiveInvitationDelegate(true);
	}

	public void OnRefuseButtonClick()
	{
		base.StopCoroutine("AutoDisappear");
		base.gameObject.SetActive(false);
		LogModule.LogAssert(this.receiveInvitationDelegate != null, "ReceiveInvitation is NULL!");
		this.receiveInvitationDelegate(false);
		// After a refusal on the hero window, alerts are closed and the drag camera depth is
		// turned back on only when the hero card screen has no alert open.
		if (WindowManagerBeh.curWindow == Window.HERO)
		{
			WindowCommonUI.Instance().CloseAllAlert(true);
			if (WindowManagerBeh.Instance() != null)
			{
				if (WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>().IsAlertOpen())
				{
					WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
				}
				else
				{
					WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
				}
			}
		}
	}

	private IEnumerator AutoDisappear()
	{
		// Hides without calling the delegate, so a timed-out invitation is never reported through
		// receiveInvitationDelegate.
		yield return new WaitForSeconds(FriendInvitationBeh.FriendInvitationDuration);
		base.gameObject.SetActive(false);
		// Same hero-window reset as OnRefuseButtonClick, with the WindowManagerBeh null check
		// guarding GetCurrentUIWindow.
		if (WindowManagerBeh.curWindow == Window.HERO)
		{
			WindowCommonUI.Instance().CloseAllAlert(true);
			if (WindowManagerBeh.Instance() != null)
			{
				if (WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>().IsAlertOpen())
				{
					WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
				}
				else
				{
					WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Walks the root and its active descendant Transforms and puts each of their GameObjects on
	/// the given layer.
	/// </summary>
	public void SetLayer(int layer)
	{
		Transform[] componentsInChildren = base.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = layer;
		}
	}

	private void MainDiffHandle()
	{
		// Only the main window gets its own parent and a fixed local position; other windows share
		// the WindowCommonUI parent, and localPosition is not set on that path.
		if (WindowManagerBeh.curWindow == Window.MAIN)
		{
			GameObject go = WindowManagerBeh.Instance().windowDict[Window.MAIN].gameObject;
			UICommon.AddParent(go, base.gameObject);
			base.transform.localPosition = new Vector3(0f, 0f, 555f);
			this.SetLayer(0);
		}
		else
		{
			GameObject go = WindowCommonUI.Instance().gameObject;
			UICommon.AddParent(go, base.gameObject);
			this.SetLayer(13);
		}
	}

	/// <summary>
	/// Receives true from OnReceiveButtonClick and false from OnRefuseButtonClick.
	/// </summary>
	public delegate void ReceiveInvitationDelegate(bool isReceived);
}
