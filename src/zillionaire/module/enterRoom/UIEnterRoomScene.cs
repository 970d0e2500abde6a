/*
 * Drives the window where the player quick-starts or creates a room for the battle id already
 * stored in RoomModule. On enable it resets both choice panels and shows the battle's title
 * picture and text from config. It also turns on the shared map selector and, for players who have
 * not finished the newbie fight, shows a mask and the quickClick object. The quick and create
 * buttons each play an animation and then swap in their mode panel after a delay. Creating a room
 * checks the creation cost first; a missing ticket opens the purchase dialog, whose callback runs
 * the same click handler again. The map id is picked from the battle config's map list according
 * to the selected map type.
 */
using UnityEngine;
using zillionaire.data;
using protocol;
using zillionaire.command;
using Holoville.HOTween;
using zillionaire.uicommon;
using zillionaire.common;
using LitJson;
using System.Linq;
using zillionaire.socket;

namespace zillionaire.module.enterRoom 
{
   public class UIEnterRoomScene : AbsUIWindow
    {
        private const string primaryBattleId = "3";
        private const string middleBattleId = "4";
        private const string advancedBattleId = "5";
        private const string roomModelAnima1 = "CreatRoom";
        private const string roomModelAnima2 = "CreatRoomMode";
        public GameObject quickStart;
        public GameObject creatRoom;

        public GameObject quickStartMode;
        public GameObject creatRoomMode;

        public UIQuickFreekillScript quickFreekill;
        public UISprite fightLevelSprite;
        public UILabel fightCostLabel;

        public UIRoot mainEffectRoot;
        public UIPanel mainTopPanel;
        public UIBottomAddScript bottomAddScript;
        public UIButton [] btnsArr;
        public GameObject blackMask;
        public GameObject quickClick;
        public GameObject teamClick;

        public override void OnMonoEnable()
        {

            quickStartMode.SetActive(false);
            creatRoomMode.SetActive(false);
            creatRoom.SetActive(true);
            quickStart.SetActive(true);

            mainTopPanel.gameObject.SetActive(false);
            bottomAddScript.UpdateBottom();
            bottomAddScript.gameObject.SetActive(true);

            SetFightLevelUI();

            // Overrides the activation above: the create panel stays visible only when the
            // player's data says room creation is open.
            creatRoom.SetActive(DataModule.Instance().MySelfDAO.CreateRoomIsOpen);


            mainEffectRoot.gameObject.SetActive(false);

            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(true);
            foreach(UIButton btn in btnsArr)
            {
                btn.defaultColor = new Color(1, 1, 1, 1);
            }
            // Before the newbie fight is finished, the mask and quickClick are shown and the
            // common UI panel depth is set to 0 instead of 30.
            if (!DataModule.Instance().MySelfDAO.IsNewbieFightFinish)
            {
                blackMask.SetActive(true);
                quickClick.SetActive(true);
                WindowCommonUI.Instance().SetPanelDepth(0);
            }
            else
            {
                blackMask.SetActive(false);
                quickClick.SetActive(false);
                WindowCommonUI.Instance().SetPanelDepth(30);
            }
            
        }

        public void OnQuickClick()
        {
            quickStart.animation.Play(roomModelAnima1);
            // Invoke calls ActiveQuickModel by name after a delay equal to creatRoom's current
            // clip length.
            Invoke("ActiveQuickModel", creatRoom.animation.clip.length);
            creatRoom.SetActive(DataModule.Instance().MySelfDAO.CreateRoomIsOpen);
            creatRoomMode.SetActive(false);
        }

        private void ActiveQuickModel()
        {
            quickStart.gameObject.SetActive(false);
            // Restores the scale the animation may have changed, so the panel comes back at normal
            // size when shown again.
            quickStart.transform.localScale = Vector3.one;
            quickFreekill.gameObject.SetActive(true);
            quickFreekill.animation.Play(roomModelAnima2);
        }

        public void OnCreatClick()
        {
            creatRoom.animation.Play(roomModelAnima1);

            // Showing the quick panel again and hiding its mode panel undoes an earlier
            // quick-start choice, so only one mode panel stays open.
            quickStart.SetActive(true);
            Invoke("ActiveCreatModel", creatRoom.animation.clip.length);
            quickStartMode.SetActive(false);
        }

        private void ActiveCreatModel()
        {
            creatRoom.gameObject.SetActive(false);
            creatRoom.transform.localScale = Vector3.one;
            creatRoomMode.SetActive(true);
            creatRoomMode.animation.Play(roomModelAnima2);
        }

        public void OnBackClick()
        {
            WindowManagerBeh.Instance().PopWindow();
            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(false);
        }

        public void OnHomeClick()
        {
            WindowManagerBeh.Instance().PushWindow(Window.MAIN);
            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(false);
        }

        public void OnCreatRoomClick()
        {
            BaseFightCondition condition = new BaseCreatFightCondition();
            EnterRoomLack lackResult = condition.GetLackResult();
            // Only None or LackCreatTicket are expected. On None, the room is created with the
            // current battle id, the two-player type and the map from GetMapId, and then
            // fightLevelData.ToCreatFightCondition is applied.
            LogModule.LogAssert(lackResult == EnterRoomLack.None || lackResult == EnterRoomLack.LackCreatTicket,"creat room lack error:"+lackResult);
            if (lackResult == EnterRoomLack.None)
            {
               RoomModule.Instance().CreateRoom(RoomModule.Instance().battleID, RoomType.Two,GetMapId());
               RoomModule.Instance().fightLevelData.ToCreatFightCondition();
            }
            else
            {
                WindowCommonUI.Instance().lessCreatTicket.Show();
                // Registers BuyCreatTicketOK as the ticket-bought callback. It re-runs this
                // handler, so the cost check is repeated before any room is created.
                LackOfConsume.buyTicketOKDele = BuyCreatTicketOK;
            }

        }

        public void OnCreatTeamRoomClick()
        {
            // Same flow as OnCreatRoomClick, but it creates a Team room and re-enters this handler
            // after a ticket purchase.
            BaseFightCondition condition = new BaseCreatFightCondition();
            EnterRoomLack lackResult = condition.GetLackResult();
            LogModule.LogAssert(lackResult == EnterRoomLack.None || lackResult == EnterRoomLack.LackCreatTicket, "creat teamRoom lack error:" + lackResult);
            if (lackResult == EnterRoomLack.None)
            {
                RoomModule.Instance().CreateRoom(RoomModule.Instance().battleID, RoomType.Team, GetMapId());
                RoomModule.Instance().fightLevelData.ToCreatFightCondition();
            }
            else
            {
                WindowCommonUI.Instance().lessCreatTicket.Show();
                LackOfConsume.buyTicketOKDele = BuyCreatTeamTicketOK;
            }
        }

        public void SetFightLevelUI()
        {
            // Looks up the config for RoomModule's current battle id; its TitlePic becomes the
            // sprite and its BattleType text fills the cost label.
            config.FightingBattleConfig curConfig = config.Config.Instance().GetFightingBattleConfig(RoomModule.Instance().battleID);
            fightLevelSprite.spriteName = curConfig.TitlePic;
            fightCostLabel.text = curConfig.BattleType;
        }

       private void BuyCreatTicketOK()
        {
            OnCreatRoomClick();
        }

        private void BuyCreatTeamTicketOK()
        {
            OnCreatTeamRoomClick();
        }

       public string GetMapId()
       {
           // Star uses MapList[0], World uses MapList[1], and Random picks uniformly from the
           // whole list, because the int Random.Range excludes its upper bound; with 3 maps it
           // returns 0, 1 or 2. Any other map type leaves the result null.
           string mapId = null;
           config.FightingBattleConfig battleConfig =  config.Config.Instance().GetFightingBattleConfig(RoomModule.Instance().battleID);
           switch (RoomModule.Instance().mapType)
           {
               case MapType.World:
                   mapId = battleConfig.MapList[1];
                   break;
               case MapType.Star:
                   mapId = battleConfig.MapList[0];
                   break;
               case MapType.Random:
                   int count = UnityEngine.Random.Range(0,battleConfig.MapList.Count);
                   mapId = battleConfig.MapList[count];
                   break;
           }
           return mapId;
       }
    }
}
