/*
 * Runs the window for a fight against AI at one of three difficulty levels. Awake fills the reward
 * and warning labels from config and builds two lookups keyed by level index 1 to 3: one to a
 * battle config id and one to the GameObject shown for that level. Enable resets to the first
 * level and writes its battle id into RoomModule. The two arrow handlers cycle the index with
 * wrap-around, keep RoomModule's battle id in step and swap the visible level object. OnFightClick
 * checks the entry cost, resolves the battle config and map, and asks RoomModule to enter a
 * two-player room. EnterFight plays the clover effect and loads the loading scene one second
 * later.
 */
using UnityEngine;
using System.Collections.Generic;
using zillionaire.command;
using protocol;
using zillionaire.data;

using Holoville.HOTween;
using zillionaire.uicommon;
using zillionaire.common;
using LitJson;
using zillionaire.ui;

namespace zillionaire.module.enterRoom
{
    public class UIFightAIScript : AbsUIWindow
    {
        private const string CloverAnimaPath = "Prefabs/EnterRoom/CloverAnima";
        private const string BattleEasyID = "easy";
        private const string BattleNormalID = "normal";
        private const string BattleHardID = "hard";
        private const int EasyLevelIdx = 1;
        private const int NormalLevelIdx = 2;
        private const int HardLevelIdx = 3;
        public GameObject easyLevelObj;
        public GameObject normalLevelObj;
        public GameObject hardLevelObj;
        public GameObject cloverPar;
        public UIBottomAddScript bottomAdd;
        public UILabel easyRewardLabel;
        public UILabel normalRewardLabel;
        public UILabel hardRewardLabel;
        public UIMapHelpBeh mapHelpPanel;
        public UILabel warnInfoLabel;
        public GameObject cloverAnimaParent;
        public UIRoot mainEffectRoot;
        public UIPanel mainTopPanel;
        public UIPanel maskPanel;

		/// <summary>
		/// The level object currently shown. ShowCurDifficultyObj deactivates it before switching,
		/// so the difficulty handlers rely on OnMonoEnable having set it.
		/// </summary>
		private GameObject curDiffObj;
        /// <summary>
        /// Level index in the range 1 to 3, used as the key into both dictionaries below.
        /// </summary>
        private int diffcultyIdx = EasyLevelIdx;
        private Dictionary<int, string> aiBattleIdDic = new Dictionary<int, string>();
        private Dictionary<int, GameObject> aiDifficultyDic = new Dictionary<int, GameObject>();
		
		public override void OnAwake()
        {
            easyRewardLabel.text = config.Config.GetTranslateDescription("6000010");
            normalRewardLabel.text = config.Config.GetTranslateDescription("6000011");
            hardRewardLabel.text = config.Config.GetTranslateDescription("6000012");
            warnInfoLabel.text = config.Config.GetTranslateDescription("6000013");
            
            // Dictionary.Add throws on a repeated key, so OnAwake may run only once per instance.
            aiBattleIdDic.Add(EasyLevelIdx,BattleEasyID);
            aiBattleIdDic.Add(NormalLevelIdx,BattleNormalID);
            aiBattleIdDic.Add(HardLevelIdx,BattleHardID);
            
            aiDifficultyDic.Add(EasyLevelIdx,easyLevelObj);
            aiDifficultyDic.Add(NormalLevelIdx,normalLevelObj);
            aiDifficultyDic.Add(HardLevelIdx,hardLevelObj);
        }

        public override void OnMonoEnable()
        {
            curDiffObj = easyLevelObj; 
            easyLevelObj.SetActive(true);
            normalLevelObj.SetActive(false);
            hardLevelObj.SetActive(false);
            
            mainEffectRoot.gameObject.SetActive(false);
            mainTopPanel.gameObject.SetActive(false);
            bottomAdd.gameObject.SetActive(true);
            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(true);
            maskPanel.gameObject.SetActive(false);

            // Every opening starts at the easy level, matching the level object shown above and
            // the battle id written into RoomModule.
            diffcultyIdx = EasyLevelIdx;
            RoomModule.Instance().battleID = BattleEasyID;
            bottomAdd.UpgradeEffectHandle();
        }

        public void OnFightClick()
        {
            BaseFightCondition condition = new BaseFightCondition();
            EnterRoomLack lackResult =  condition.GetLackResult();
            // Only None or LackClover are expected; any other result is logged by the assertion
            // and then handled like a lack of clover.
            LogModule.LogAssert(lackResult == EnterRoomLack.None || lackResult == EnterRoomLack.LackClover,"start AIFight lack error:"+lackResult);
            if (lackResult == EnterRoomLack.None)
            {
                config.FightingBattleConfig battleConfig = config.Config.Instance().GetFightingBattleConfig(aiBattleIdDic[diffcultyIdx]);
                // The config is looked up by the current difficulty key, and RoomModule then
                // stores the config's own Id as the battle id.
                RoomModule.Instance().battleID = battleConfig.Id;
                string mapId =  GetMapId(battleConfig,RoomModule.Instance().mapType);

                RoomModule.Instance().EnterRoom(mapId,RoomType.Two);

                RoomModule.Instance().fightLevelData = BaseFightLevelData.GetFightLevelData(config.ModelType.Low);
                
                // The mask stays up after the enter request; OnMonoEnable hides it again the next
                // time the window opens.
                maskPanel.gameObject.SetActive(true);
                
            }
            else
            {
                WindowCommonUI.Instance().lessClover.Show();
            }
        }

        private string GetMapId(config.FightingBattleConfig battleConf,MapType mapType)
        {
            // Same index rule as the room window: Star takes MapList[0], World takes MapList[1],
            // and Random takes any index from 0 to Count-1. An unexpected type fails the assertion
            // and returns null.
            LogModule.LogAssert(mapType == MapType.Star || mapType == MapType.World || mapType == MapType.Random, "AIFight GetMapID the mapType has er: " + mapType);
            switch (mapType)
            {
                case MapType.World:
                    return battleConf.MapList[1];
                case MapType.Star:
                    return battleConf.MapList[0];
                case MapType.Random:
                    int count = UnityEngine.Random.Range(0, battleConf.MapList.Count);
                    return battleConf.MapList[count];
                default:
                    return null;
            }
        }

        public void AddDiffcultyBtnClick()
        {
            // Wraps forward through easy, normal and hard; from index 3 it goes back to 1.
            if (diffcultyIdx < HardLevelIdx)
            {
                diffcultyIdx++;
            }
            else
            {
                diffcultyIdx = EasyLevelIdx;
            }
            
            RoomModule.Instance().battleID = aiBattleIdDic[diffcultyIdx];
            
            ShowCurDifficultyObj(aiDifficultyDic[diffcultyIdx]);
        }

        public void ResuceDiffcultyBtnClick()
        {
           
            // Wraps backward; from index 1 it goes to 3.
            if (diffcultyIdx > EasyLevelIdx)
            {
                diffcultyIdx--;
            }
            else
            {
                diffcultyIdx = HardLevelIdx;
            }
            RoomModule.Instance().battleID = aiBattleIdDic[diffcultyIdx];
            ShowCurDifficultyObj(aiDifficultyDic[diffcultyIdx]);
        }

        private void ShowCurDifficultyObj(GameObject obj)
        {
            curDiffObj.SetActive(false);
            curDiffObj = obj;
            curDiffObj.SetActive(true);
        }
        
        public void EnterFight()
        {
            bottomAdd.UpdateBottom();
            // Loads the clover prefab from Resources and parents it under cloverAnimaParent. The
            // scene load is delayed one second through Invoke, after the effect has been created.
            GameObject cloverObj = GameObject.Instantiate(Resources.Load(CloverAnimaPath)) as GameObject;
            UICommon.AddParent(cloverAnimaParent,cloverObj);
            Invoke("EnterFightScene", 1f);
        }

        private void EnterFightScene()
        {
            GameBeh.Instance().LoadLevel("FightLoadingScene");
        }

        public void OnBackClick()
        {
            WindowManagerBeh.Instance().PopWindow();
            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(false);
        }

        public void OnHomeClick()
        {
            // Hides the shared map selector this window turned on, then pushes the main window
            // instead of popping this one.
            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(false);
            WindowManagerBeh.Instance().PushWindow(Window.MAIN);
        }

        public void MapHelpClick()
        {
            mapHelpPanel.gameObject.SetActive(true);
        }
    }
}
