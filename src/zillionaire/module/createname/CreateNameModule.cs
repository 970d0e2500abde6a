/*
 * Singleton for character creation. Its constructor registers a handler for the create-user
 * response. CreateUserInfoRequest sends the chosen nickname and hero config id and keeps both, and
 * on success the handler combines them with the server's ids to fill local player and hero data,
 * then requests the remaining user info. The name check masks the first blocked word it finds with
 * asterisks.
 */
using System;
using UnityEngine;
using config;
using com.bu.message;
using protocol;
using zillionaire.uicommon;

namespace zillionaire.module.createname
{
	public class CreateNameModule
	{
		private string nickName=null;
		private string configId=null;
		
		private CreateNameModule ()
		{
			// Registration happens once, on the first Instance() call, which therefore must
			// precede any response that should be handled.
			Logic.Instance ().Register<CreateUserInfoRsp> (new CreateUserInfoRspHandler ());
		}
		
		private static CreateNameModule instance = null;

		public static CreateNameModule Instance ()
		{
			if (instance == null) {
				instance = new CreateNameModule ();
			}
			return instance;
		}

		public string  NickName {
			get {
				return nickName;
			}
			set {
				nickName = value;
			}
		}

		public string  ConfigId {
			get {
				return configId;
			}
			set {
				configId = value;
			}
		}

        //检查用户昵称是否可用
		public string IsNickNameAvailable (string  yourName)
		{
			ShieldedFontMap map = Config.Instance ().ShieldedMap;
			foreach (ShieldedFont value in map.ConfigMap.Values) {
				// For the first shielded word found, every occurrence is replaced by asterisks of
				// the same length, e.g. "ab" in "xaby" gives "x**y"; the two prompt texts also
				// return non-empty, but only when the map has at least one entry, and an empty
				// result means the name is accepted.
				if (yourName.Contains (value.Name) || yourName == "请输入昵称" || yourName.Equals("点击后可输入")) {
                    string replaceName = string.Empty;
					int length = value.Name.Length;
                    for (int i = 0; i < length; i++)
                    {
						replaceName+="*";
                    }
                    return yourName.Replace(value.Name,replaceName);
				}
			}
		    return string.Empty;
		}
		
		public void CreateUserInfoRequest (string nickName, string id)
		{
            TrackerSender.TutorialTracker("CreateName");
			CreateUserInfoReq req = new CreateUserInfoReq ();
			req.NickName = nickName;
			req.HeroConfigId = id;
			// Kept before sending so the response handler can read them; a second request before
			// the reply overwrites them.
			NickName=req.NickName;
			ConfigId=id;
			Net.Instance ().SendChannelMessage (req, CreateUserInfoReq.GetProtocolType (), new Type[] {
				typeof(protocol.CreateUserInfoRsp)
			});
		}
	}
	
	/**
	 * 创建角色信息回复处理
	 */
	public class CreateUserInfoRspHandler : IMessageHandler
	{
		public  CreateUserInfoRspHandler ()
		{
		}

		public  void HandleMessage (AbsMessage Message)
		{
			ReceiverMessage message=Message as ReceiverMessage;
			CreateUserInfoRsp rsp = message.Base as CreateUserInfoRsp;
			UICreateNameScript windowcreateName=WindowManagerBeh.Instance ().GetWindow (Window.CREATENAME) as UICreateNameScript;
			switch (rsp.Status) {
			case ResponseCode.OK:
					// On success the server's hero and unique ids plus the remembered nickname and
					// config id form the player record and a level 1 hero with 0 exp, and the
					// new-card count is reset before loading other info.
					DataModule.Instance().MySelfDAO.HeroId=rsp.HeroId;
					DataModule.Instance().MySelfDAO.UniqueId=rsp.UniqueId;
					DataModule.Instance().MySelfDAO.NickName=CreateNameModule.Instance().NickName;
					HeroDTO dto=new HeroDTO();
					dto.ConfigId=CreateNameModule.Instance().ConfigId;
					dto.Id=rsp.HeroId;
					dto.Level=1;
					dto.Exp=0;
					DataModule.Instance().MyHeroDAO.AddHero(dto);
					herocard.HeroCardModule.Instance().NewCardsCount=0;
					C2SLoadUserOtherInfo getGameInfoReqProxy = new C2SLoadUserOtherInfo();
					Net.Instance().SendChannelMessage(getGameInfoReqProxy, C2SLoadUserOtherInfo.GetProtocolType());
					break;
			// A nickname error shows a tip on the create-name window; any other status is ignored
			// here.
			case ResponseCode.NICKNAME_EXCEPTION:
					WindowCommonUI.Instance ().TipsFailCenterAlert (windowcreateName.transform, "????????????", false);
					break;
			}
			}
		
	}
	
}
