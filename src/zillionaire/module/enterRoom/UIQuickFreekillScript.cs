/*
 * Handles the room-entry buttons. Each click enters a room of the matching RoomType for the map
 * chosen in enterRoomScene, while the freekill button opens a panel of further choices.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;
using System;
using config;

namespace zillionaire.module.enterRoom
{
    public class UIQuickFreekillScript : MonoBehaviour
    {
        public GameObject freekillObj;
        public UIButton freekillBtn;
        public UIButton teamBtn;
        public UIEnterRoomScene enterRoomScene;
        public GameObject teamClick;


        void OnEnable()
        {
            // Each enable closes the panel and shows both buttons; teamClick is shown only until
            // the newbie fight is finished.
            freekillObj.SetActive(false);
            freekillBtn.gameObject.SetActive(true);
            teamBtn.gameObject.SetActive(true);
            if (!DataModule.Instance().MySelfDAO.IsNewbieFightFinish)
            {
                Debug.LogWarning("teamClick.SetActive(true)");
                teamClick.gameObject.SetActive(true);
            }
            else
            {
                Debug.LogWarning("teamClick.SetActive(false)");
                teamClick.gameObject.SetActive(false);
            }
        }

        public void OnRandomClick()
        {
            EnterRoom(RoomType.Random);
        }

        public void OnTwoPersonClick()
        {
            EnterRoom(RoomType.Two);
        }

        public void OnThreePersonClick()
        {
            EnterRoom(RoomType.Three);
        }

        public void OnFourPersonClick()
        {
            EnterRoom(RoomType.Four);
        }

        public void OnTeamClick()
        {
            freekillObj.SetActive(false);
            freekillBtn.gameObject.SetActive(true);
            EnterRoom(RoomType.Team);
            // The first team entry marks the newbie fight finished, both through MainModule and in
            // the local flag, so teamClick stays hidden on later enables.
            if (!DataModule.Instance().MySelfDAO.IsNewbieFightFinish)
            {
                MainModule.Instance().FinishNewBieFight();
                DataModule.Instance().MySelfDAO.IsNewbieFightFinish = true;
            }
        }

        public void OnFreekillClick()
        {
            freekillObj.SetActive(true);
            freekillBtn.gameObject.SetActive(false);
        }

        private void EnterRoom(RoomType roomType)
        {
            // The map id is read from the scene at click time.
            RoomModule.Instance().EnterRoom(enterRoomScene.GetMapId(), roomType);
        }
    }
}
