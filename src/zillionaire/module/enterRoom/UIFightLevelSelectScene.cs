/*
 * Drives the level-select window, which offers three levels, an AI entry and a newbie fight
 * prompt. Each level button runs the cost check that matches its level. Only when nothing is
 * lacking does it store the level's battle id and fight level data in RoomModule and push the room
 * mode window. A missing ticket opens the ticket dialog with a callback that re-runs the same
 * click, and missing clover opens the clover dialog. Back and Home clear the stored battle id and
 * fight level data. Enabling the window refreshes the ticket counts and the bottom bar, and it
 * shows a mask for players who have not finished the newbie fight.
 */
using UnityEngine;
using zillionaire.data;
using protocol;
using zillionaire.command;
using Holoville.HOTween;
using zillionaire.uicommon;
using com.velmebex;
using System;

namespace zillionaire.module.enterRoom 
{
    public class UIFightLevelSelectScene : AbsUIWindow
    {
        private const string primaryBattleId = "3";
        private const string middleBattleId = "4";
        private const string advancedBattleId = "5";
        public UIBottomAddScript bottomAddScript;
        public UILabel middleTicketCount;
        public UILabel advancedTicketCount;
        public UIButton aiBtn;
        public UIPanel mainTop;
        public UIRoot mainEffectRoot;
        public UILabel primaryLimitLabel;
        public UILabel middleLimitLabel;
        public UILabel advancedLimitLabel;


        public UILabel newPlayerLabel;
        public UILabel newPlayerTitleLabel;
        public UIPanel rookieFightPanel;
        public GameObject blackMask;
        public GameObject level1Click;

        public override void OnAwake()
        {
            // The AI button is shown or hidden only once, at awake, from the player's AiIsOpen
            // flag.
            aiBtn.gameObject.SetActive(DataModule.Instance().MySelfDAO.AiIsOpen);
            primaryLimitLabel.text = config.Config.GetTranslateDescription("6000024");
            // The middle and advanced limit labels share one text entry.
            middleLimitLabel.text = advancedLimitLabel.text = config.Config.GetTranslateDescription("6000025");
         
            newPlayerLabel.text = config.Config.GetTranslateDescription("8010008");
            newPlayerTitleLabel.text = config.Config.GetTranslateDescription("8010001");
        }

        public override void OnMonoEnable()
        {
            UpdateTicketUI();

            mainTop.gameObject.SetActive(false);
            mainEffectRoot.gameObject.SetActive(false);

            bottomAddScript.UpdateBottom();
            bottomAddScript.gameObject.SetActive(true);

            bottomAddScript.UpgradeEffectHandle();

            bottomAddScript.CheckLevelOpenFunc(false);

            // Players who have not finished the newbie fight see the black mask and level1Click.
            // Others have both hidden, so reopening after finishing clears them.
            if (!DataModule.Instance().MySelfDAO.IsNewbieFightFinish)
            {
                blackMask.SetActive(true);
                level1Click.SetActive(true);
            }
            else
            {
                blackMask.SetActive(false);
                level1Click.SetActive(false);
            }
        }

        public void UpdateTicketUI()
        {
            // Replace substitutes every '#' in the config text with the player's ticket count; a
            // count of 3 puts "3" wherever '#' appears.
            middleTicketCount.text = config.Config.GetTranslateDescription("6000014").Replace("#", DataModule.Instance().MySelfDAO.BlueTicketNum.ToString());
            advancedTicketCount.text = config.Config.GetTranslateDescription("6000015").Replace("#", DataModule.Instance().MySelfDAO.RedTickeyNum.ToString());
        }

        public void OnPrimaryLevelClick()
        {
            BaseFightCondition condition = new BaseFightCondition();
            EnterRoomLack lackResult = condition.GetLackResult();
            // This level uses only the base condition, so LackClover is the only expected lack.
            LogModule.LogAssert(lackResult == EnterRoomLack.None || lackResult == EnterRoomLack.LackClover, "enter the primary lack error:" + lackResult);
            if (lackResult == EnterRoomLack.None)
            {
                RoomModule.Instance().battleID = primaryBattleId;
                RoomModule.Instance().fightLevelData = BaseFightLevelData.GetFightLevelData(config.ModelType.Low);
                WindowManagerBeh.Instance().PushWindow(Window.RoomModel);
            }
            else
            {
                WindowCommonUI.Instance().lessClover.Show();
            }
        }

        public void OnMiddleLevelClick()
        {
            // The blue-ticket condition can report a missing blue ticket or missing clover, and
            // each gets its own dialog. Any other result falls through the chain with nothing
            // shown.
            BaseFightCondition condition = new EnterBlueFightCondition();
            EnterRoomLack lackResult = condition.GetLackResult();
            LogModule.LogAssert(lackResult == EnterRoomLack.None || lackResult == EnterRoomLack.LackBlueTicket || lackResult == EnterRoomLack.LackClover, "enter the middleRoom lack error:" + lackResult);

            if (lackResult == EnterRoomLack.None)
            {
                RoomModule.Instance().battleID = middleBattleId;
                RoomModule.Instance().fightLevelData = BaseFightLevelData.GetFightLevelData(config.ModelType.Medium);
                WindowManagerBeh.Instance().PushWindow(Window.RoomModel);
            }
            else if (lackResult == EnterRoomLack.LackBlueTicket)
            {
                WindowCommonUI.Instance().lessTicket.ShowLessTicketType(TicketType.BLUE_TICKET);
                // After a purchase, BuyMiddleTicketOK re-runs this handler, so the cost check
                // repeats with the new ticket count.
                LackOfConsume.buyTicketOKDele = BuyMiddleTicketOK;
            }
            else if (lackResult == EnterRoomLack.LackClover)
            {
                WindowCommonUI.Instance().lessClover.Show();
            }
        }

        public void OnAdvancedLevelClick()
        {
            // Same flow as the middle level, using the red-ticket condition, battle id "5" and
            // High fight level data.
            BaseFightCondition condition = new EnterRedFightCondition();
            EnterRoomLack lackResult = condition.GetLackResult();
            LogModule.LogAssert(lackResult == EnterRoomLack.None || lackResult == EnterRoomLack.LackRedTicket || lackResult == EnterRoomLack.LackClover, "enter the advancedRoom lack error:" + lackResult);

            if (lackResult == EnterRoomLack.None)
            {
                RoomModule.Instance().battleID = advancedBattleId;
                RoomModule.Instance().fightLevelData = BaseFightLevelData.GetFightLevelData(config.ModelType.High);
                WindowManagerBeh.Instance().PushWindow(Window.RoomModel);
            }
            else if (lackResult == EnterRoomLack.LackRedTicket)
            {
                WindowCommonUI.Instance().lessTicket.ShowLessTicketType(TicketType.RED_TICKET);
                LackOfConsume.buyTicketOKDele = BuyAdvancedTicketOK;
            }
            else if (lackResult == EnterRoomLack.LackClover)
            {
                WindowCommonUI.Instance().lessClover.Show();
            }
        }

        public void OnBackClick()
        {
            WindowManagerBeh.Instance().PopWindow();
            // Clears the battle id and fight level data that the level handlers stored before
            // leaving.
            RoomModule.Instance().battleID = string.Empty;
            RoomModule.Instance().fightLevelData = null;
        }

        public void OnHomeClick()
        {
            WindowManagerBeh.Instance().PushWindow(Window.MAIN);
            RoomModule.Instance().battleID = string.Empty;
            RoomModule.Instance().fightLevelData = null;
        }

        public void OnAIClick()
        {
            WindowManagerBeh.Instance().PushWindow(Window.AI);
        }

        private void BuyMiddleTicketOK()
        {
            // The click handler runs first and UpdateBottom runs after it, so the bottom bar is
            // refreshed even if the repeated check fails again.
            OnMiddleLevelClick();
            bottomAddScript.UpdateBottom();
        }

        private void BuyAdvancedTicketOK()
        {
            OnAdvancedLevelClick();
            bottomAddScript.UpdateBottom();
        }

        public void RookieFightClick()
        {
            rookieFightPanel.gameObject.SetActive(true);
        }

        public void RookieFightOKClick()
        {
            CancelRookieClick();
            // The rookie flag and the teaching start are set before LoadLevel, so both are in
            // place when the loading scene begins.
            RoomModule.Instance().isRookieFight = true;
            RookieModule.Instance().StartTeaching();
            GameBeh.Instance().LoadLevel("RookieLoadingScene");
        }

        public void CancelRookieClick()
        {
            rookieFightPanel.gameObject.SetActive(false);
        }
     }
}
