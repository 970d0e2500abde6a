/*
 * Runs the character-select and naming screen. On enable it builds a half-size portrait and a
 * full-size figure for every configured hero, placing the figures in a ring of slots where slot 0
 * holds the current hero. A slide rotates the ring by one step, and picking a portrait rotates it
 * step by step along the shorter way using timed repeated calls. Each change of hero refreshes the
 * name, description and attribute rows and shows the info boards again after a delay. The naming
 * step fills in a random name, strips spaces, and then either sends a create request with the
 * current hero or shows a message box.
 */
using UnityEngine;
using System.Collections.Generic;
using zillionaire.uicommon;

namespace zillionaire.module.createname
{
    public class UICreateNameScript : AbsUIWindow
    {
        #region prefab

        public GameObject objBoxConfirm;

        public GameObject objBoxCreateName;

        public GameObject objHalfRoleList;

        public GameObject objGridHalfRole;

        public GameObject objFullRoleList;

        public GameObject objInfoCharactor;

        public GameObject objInfoCapibility;

        public GameObject objAttribute;

        public GameObject objCurrentRole;

        public GameObject pfbHalfRole;

        public GameObject pfbFullRole;

        public GameObject pfbRoleAttribute;

        /// <summary>
        /// Position of each ring slot, indexed by slot, with slot 0 holding the current hero. The z
        /// value is also used as the figure's depth, and there must be an entry for every hero.
        /// </summary>
        public Vector3[] fullRolePos;

        /// <summary>
        /// Scale of each ring slot, indexed the same way as fullRolePos.
        /// </summary>
        public Vector3[] fullRoleScal;

        /// <summary>
        /// Per-step tween duration for a portrait pick, chosen by step count: index 0 for one step,
        /// index 1 for two, clamped to the last entry.
        /// </summary>
        public float[] tweenTime;

        #endregion

        #region private data member

        private string curHalfRoleId;

        /// <summary>
        /// Hero ids in config order; ring rotation and every index lookup go through this array.
        /// </summary>
        private string[] roleId;

        /// <summary>
        /// Index into roleId of the hero that sits in slot 0.
        /// </summary>
        private int curFullRoleIndex;

        private int roleNum;

        private Vector3[] halfRolePos;

        /// <summary>
        /// Clip range of the portrait panel, captured on enable and restored by SetCenterHalfRole.
        /// </summary>
        private Vector4 halfPanelCenterPos;

        /// <summary>
        /// Stays true until CreateRole processes the first hero, which makes that hero current.
        /// </summary>
        private bool isChoosen = true;

        private bool isNameAvailable = true;

        /// <summary>
        /// False while a multi-step rotation from a portrait pick is running; portrait clicks are
        /// ignored until a cancel call sets it back.
        /// </summary>
        private bool isHalfClickable = true;

        private Dictionary<string, GameObject> halfRoleDict = new Dictionary<string, GameObject>();

        private Dictionary<string, GameObject> fullRoleDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Attribute rows keyed by row index as a string. Each row is created on first need and
        /// reused for every hero.
        /// </summary>
        private Dictionary<string, GameObject> attributeDict = new Dictionary<string, GameObject>();
		#endregion

		public GameObject createNameBg;
		
		public float showTime = 0.2f;

        public override void OnMonoEnable()
        {
			createNameBg.SetActive(true);
			
            // Captured before any scrolling, so that the panel can be put back later.
            halfPanelCenterPos = objHalfRoleList.GetComponent<UIPanel>().clipRange;
            objBoxConfirm.SetActive(false);
            objBoxCreateName.SetActive(false);
            // CreateRole fills roleId, so the roleId[0] lookups below must come after it.
            CreateRole();
			// first
            halfRoleDict[roleId[0]].GetComponent<UICreateNameHalfRole>().SetBaseSprite("CreatRole_Floor_HeroUnselect");
            halfRoleDict[roleId[0]].GetComponent<UICreateNameHalfRole>().SetHalfRoleScale(new Vector3(1.15f, 1.15f, 1.15f));
			
			TrackerSender.TutorialTracker("EnterGame");
		}

        public override void OnMonoDisable()
        {
			createNameBg.SetActive(false);
        }

        /// <summary>
        /// For each hero in config order, creates a portrait named by its position and a full
        /// figure. Both are stored by hero id, and the figure is placed in the slot with the same
        /// index, so hero i starts in slot i.
        /// </summary>
        private void CreateRole()
        {
            config.InitHeroConfigMap heroMap = config.Config.Instance().InitHeroMap;
            roleNum = heroMap.ConfigMap.Values.Count;
            roleId = new string[heroMap.ConfigMap.Values.Count];
            int i = 0;
            foreach (config.InitHeroConfig hero in heroMap.ConfigMap.Values)
            {
                // The method name ChooseHalfRole and this object are passed to CreatePrefab along
                // with the hero id.
                GameObject halfRole = UICommon.CreatePrefab(objGridHalfRole.transform, pfbHalfRole, "halfRole" + i.ToString(), hero.HeroId, "ChooseHalfRole", gameObject);
                string iconPath = config.Config.Instance().GetBaseHeroConfig(hero.HeroId).Icon;
                halfRole.GetComponent<UICreateNameHalfRole>().SetRoleSprite(iconPath + "Half");
                halfRoleDict.Add(hero.HeroId, halfRole);
                GameObject fullRole = UICommon.CreatePrefab(objFullRoleList.transform, pfbFullRole, "fullRole",hero.HeroId,string.Empty, gameObject);
                fullRole.GetComponent<UICreateNameFullRole>().SetRoleSprite(iconPath);
                // The depth comes from the slot position's z, truncated to int.
                fullRole.GetComponent<UICreateNameFullRole>().SetRoleDepth((int)fullRolePos[i].z);
                UICommon.DisableTween(fullRole, TweenType.Position);
                UICommon.DisableTween(fullRole, TweenType.Scale);
                fullRoleDict.Add(hero.HeroId, fullRole);
                roleId[i] = hero.HeroId;
                fullRole.transform.localScale = fullRoleScal[i];
                fullRole.transform.localPosition = fullRolePos[i];
                // Only the first hero becomes current. The continue just skips the second i++, so
                // each branch advances i exactly once.
                if (isChoosen)
                {
                    isChoosen = false;
                    curFullRoleIndex = i;
                    curHalfRoleId = hero.HeroId;
                    objCurrentRole = fullRole;
                    setRoleInfo(curHalfRoleId);
                    i++;
                    continue;
                }
                i++;
            }
        }

        /// <summary>
        /// Fills the info boards for one hero. Attribute row i shows the ability's first Number
        /// value divided by its last as the slider value.
        /// </summary>
        private void setRoleInfo(string heroId)
        {
            string roleNameText = config.Config.Instance().GetBaseHeroConfig(heroId).Name;
            objInfoCharactor.GetComponent<UICreateNameDescribe>().SetRoleName(roleNameText);
            string roleDescribeText = config.Config.Instance().GetBaseHeroConfig(heroId).Tips;
            objInfoCharactor.GetComponent<UICreateNameDescribe>().SetDescribeText(roleDescribeText);

            int attriNumber = config.Config.Instance().GetBaseHeroConfig(heroId).DisplayAbilityList.Count;

            for (int i = 0; i < attriNumber; i++)
            {
                string keyName = i.ToString();
                config.HeroDisplayAbilitySubConfig abilityDisplay = config.Config.Instance().GetBaseHeroConfig(heroId).DisplayAbilityList[i];
                string abilityId = abilityDisplay.Type;
                string abilityName = config.Config.Instance().GetAbilityConfig(abilityId).AbilityName;
                int numberCount = abilityDisplay.Number.Count;
                int level = 0;
                // Example: Number {20, 40, 80} gives 20 / 80 = 0.25. Because this is float
                // division, a last value of 0 yields infinity or NaN instead of throwing.
                float attributeValue = (float)abilityDisplay.Number[level] / (float)abilityDisplay.Number[numberCount - 1];
                // A row is created only once per index. If this hero has fewer abilities than an
                // earlier one, the extra rows keep their old content.
                if (!attributeDict.ContainsKey(keyName))
                {
                    GameObject attribute = UICommon.CreatePrefab(objAttribute.transform, pfbRoleAttribute, "attribute", heroId, string.Empty, gameObject);
                    attribute.transform.localPosition = new Vector3(i * -4, i * -26, 0);
                    attributeDict.Add(keyName, attribute);
                }
                attributeDict[keyName].GetComponent<UICreateNameSetCapbility>().SetAttribute(abilityName, attributeValue);
            }
        }

        private void OnSlide(int moveOffset)
        {
            // Snaps every figure to its slot for the current index first, so the rotation starts
            // from settled positions even if a tween was still running.
            ReSetFullRole();
            // A negative offset moves each figure into the next hero's slot, which brings hero
            // curFullRoleIndex - 1 into slot 0. This matches the GetOffsetIndex call below.
            if (moveOffset < 0)
            {
                TransformRole2Right();
            }
            else
            {
                TransformRole2Left();
            }
            // Example: with 4 heroes, current 3 and offset 1 give 4, which wraps to 0.
            int newIndex = GetOffsetIndex(curFullRoleIndex, moveOffset, 0, roleNum - 1);
            // Must run before curFullRoleIndex changes, because the old index names the portrait
            // to unhighlight.
            SetHalfRoleSprite(roleId[newIndex], roleId[curFullRoleIndex]);
            curFullRoleIndex = newIndex;
            objCurrentRole = fullRoleDict[roleId[curFullRoleIndex]];
            setRoleInfo(roleId[curFullRoleIndex]);

            DisableInfoBoard();
            // Cancelling first stops rapid slides from stacking several pending re-shows, so only
            // the last one fires, 0.2 s after it.
            CancelInvoke("EnableInfoBoard");
            Invoke("EnableInfoBoard", 0.2f);
        }

        /// <summary>
        /// Tweens each hero's figure toward the position and scale of the next hero in roleId, with
        /// the last wrapping to the first. One call is one ring step.
        /// </summary>
        private void TransformRole2Right()
        {
            for (int i = 0; i < roleNum; i++)
            {
                string cIndex = roleId[i];
                string nIndex;
                if (i == roleNum - 1)
                {
                    nIndex = roleId[0];
                }
                else
                {
                    nIndex = roleId[i + 1];
                }
                TweenRolePosition(cIndex, nIndex);
                TweenRoleScale(cIndex, nIndex);
            }
        }

        /// <summary>
        /// Mirror of TransformRole2Right: each figure tweens toward the previous hero's, with the
        /// first wrapping to the last.
        /// </summary>
        private void TransformRole2Left()
        {
            for (int i = roleNum - 1; i >= 0; i--)
            {
                string cIndex = roleId[i];
                string nIndex;
                if (i == 0)
                {
                    nIndex = roleId[roleNum - 1];
                }
                else
                {
                    nIndex = roleId[i - 1];
                }
                TweenRolePosition(cIndex, nIndex);
                TweenRoleScale(cIndex, nIndex);
            }
        }

        private void TweenRolePosition(string cIndex, string nIndex)
        {
            Vector3 c = fullRoleDict[cIndex].transform.localPosition;
            Vector3 n = fullRoleDict[nIndex].transform.localPosition;
            // Depth is set to the destination's value at once, before the tween, so the draw order
            // matches the slot being entered.
            fullRoleDict[cIndex].GetComponent<UICreateNameFullRole>().SetRoleDepth((int)n.z);
            fullRoleDict[cIndex].GetComponent<UICreateNameFullRole>().SetFromToPosition(c, n);
            UICommon.SetTween(fullRoleDict[cIndex], TweenType.Position);
        }

        private void TweenRoleScale(string cIndex, string nIndex)
        {
            Vector3 c = fullRoleDict[cIndex].transform.localScale;
            Vector3 n = fullRoleDict[nIndex].transform.localScale;
            fullRoleDict[cIndex].GetComponent<UICreateNameFullRole>().SetFromToScale(c, n);
            UICommon.SetTween(fullRoleDict[cIndex], TweenType.Scale);
        }

        private void SetTweenTime(float tTime)
        {
            for (int i = 0; i < roleNum; i++)
            {
                fullRoleDict[roleId[i]].GetComponent<UICreateNameFullRole>().SetTweenTime(tTime);
            }
        }

        /// <summary>
        /// Adds the offset and wraps into [min, max] at most once, which is correct while the
        /// offset is no larger than the range size. Example: 0, -1, 0, 4 gives -1 + 5 = 4.
        /// </summary>
        private int GetOffsetIndex(int num, int offset, int min, int max)
        {
            num += offset;
            if (num < min)
            {
                num += max - min + 1;
            }
            if (num > max)
            {
                num -= max - min + 1;
            }
            return num;
        }

        private void ChooseHalfRole(string choosedId)
        {
            // An id that is not in roleId leaves newIndex at 0.
            int newIndex = 0;
            for (int i = 0; i < roleNum; i++)
            {
                if (choosedId == roleId[i])
                {
                    newIndex = i;
                    break;
                }
            }
            if (newIndex != curFullRoleIndex && isHalfClickable)
            {
                // A click is acted on only once the portrait panel has stopped moving.
                if (objHalfRoleList.GetComponent<DraggablePanelScript>().IsPanelStop())
                {
                    isHalfClickable = false;
                    SetHalfRoleSprite(roleId[newIndex], roleId[curFullRoleIndex]);
                    curHalfRoleId = choosedId;
                    // A positive value means rotating with TransformRole2Right. If the difference
                    // is larger than half the count (integer division), it is wrapped to go the
                    // shorter way. Example: 5 heroes, current 0, chosen 4 gives -4, wrapped to 1,
                    // so one right step.
                    int rightOffsetNum = curFullRoleIndex - newIndex;
                    if (Mathf.Abs(rightOffsetNum) > roleNum / 2)
                    {
                        if (rightOffsetNum < 0)
                        {
                            rightOffsetNum += roleNum;
                        }
                        else
                        {
                            rightOffsetNum -= roleNum;
                        }
                    }
                    // The step count minus one indexes tweenTime and is clamped to its last entry.
                    int transformTimes = Mathf.Abs(rightOffsetNum) - 1;
                    if (transformTimes >= tweenTime.Length)
                    {
                        transformTimes = tweenTime.Length - 1;
                    }
                    ReSetFullRole();
                    SetTweenTime(tweenTime[transformTimes]);
                    if (rightOffsetNum > 0)
                    {
                        // The first step fires after 0.01 s and then once every duration; the
                        // cancel call at duration times steps ends it. Example: two steps at 0.3 s
                        // run at 0.01 and 0.31, and the cancel comes at 0.6.
                        InvokeRepeating("TransformRole2Right", 0.01f, tweenTime[transformTimes]);
                        Invoke("CancelTransformRight", tweenTime[transformTimes] * (transformTimes + 1));
                    }
                    else
                    {
                        InvokeRepeating("TransformRole2Left", 0.01f, tweenTime[transformTimes]);
                        Invoke("CancelTransformLeft", tweenTime[transformTimes] * (transformTimes + 1));
                    }
                    DisableInfoBoard();
                    CancelInvoke("EnableInfoBoard");
                    Invoke("EnableInfoBoard", showTime);
                    // The info boards and curFullRoleIndex switch to the chosen hero at once,
                    // while the figures are still rotating.
                    setRoleInfo(choosedId);
                    curFullRoleIndex = newIndex;
                }
            }
        }

        /// <summary>
        /// Ends a portrait-pick rotation and allows portrait clicks again.
        /// </summary>
        private void CancelTransformRight()
        {
            isHalfClickable = true;
            CancelInvoke("TransformRole2Right");
        }

        private void CancelTransformLeft()
        {
            isHalfClickable = true;
            CancelInvoke("TransformRole2Left");
        }

        /// <summary>
        /// Places the hero at offset i from the current one in slot i, with that slot's scale and
        /// depth. Example: with 3 heroes and current 1, hero 1 goes to slot 0, hero 2 to slot 1 and
        /// hero 0 to slot 2.
        /// </summary>
        private void ReSetFullRole()
        {
            for (int i = 0; i < roleNum; i++)
            {
                string roleIndex = roleId[GetOffsetIndex(curFullRoleIndex, i, 0, roleNum - 1)];
                fullRoleDict[roleIndex].transform.localPosition = fullRolePos[i];
                fullRoleDict[roleIndex].transform.localScale = fullRoleScal[i];
                fullRoleDict[roleIndex].GetComponent<UICreateNameFullRole>().SetRoleDepth((int)fullRolePos[i].z);
            }
        }

        /// <summary>
        /// Does nothing for an unknown id, or when the chosen id equals the last one. Otherwise the
        /// chosen portrait gets the select floor sprite and scale 1.15, and the last one gets the
        /// unselect sprite and scale 1.
        /// </summary>
        private void SetHalfRoleSprite(string choosedId, string lastId)
        {
            if (halfRoleDict.ContainsKey(choosedId))
            {
                if (lastId != choosedId)
                {
                    GameObject cRole = halfRoleDict[choosedId];
                    cRole.GetComponent<UICreateNameHalfRole>().SetBaseSprite("CreatRole_Floor_HeroSelect");
                    cRole.GetComponent<UICreateNameHalfRole>().SetHalfRoleScale(new Vector3(1.15f, 1.15f, 1.15f));
                    GameObject lRole = halfRoleDict[lastId];
                    lRole.GetComponent<UICreateNameHalfRole>().SetBaseSprite("CreatRole_Floor_HeroUnselect");
                    lRole.GetComponent<UICreateNameHalfRole>().SetHalfRoleScale(new Vector3(1f, 1f, 1f));
                }
            }
        }

        /// <summary>
        /// Resets the portrait list's position and clip, then renames the portraits so the hero at
        /// centerIndex is halfRole2 and the rest follow in wrapped order, and flags the grid to
        /// reposition. Example: 5 heroes with centerIndex 3 give hero 3 halfRole2, hero 4
        /// halfRole3, hero 0 halfRole4, hero 1 halfRole0 and hero 2 halfRole1.
        /// </summary>
        private void SetCenterHalfRole(int centerIndex)
        {
            objHalfRoleList.transform.localPosition = Vector3.zero;
            objHalfRoleList.GetComponent<UIPanel>().clipRange = halfPanelCenterPos;
            for (int i = 0; i < roleNum; i++)
            {
                string tRoleId = roleId[GetOffsetIndex(centerIndex, i, 0, roleNum - 1)];
                halfRoleDict[tRoleId].name = "halfRole" + GetOffsetIndex(2, i, 0, roleNum - 1);
            }
            objGridHalfRole.GetComponent<UIGrid>().repositionNow = true;
        }

        private void ConfirmYourRole() 
        {
            objBoxCreateName.SetActive(true);
            CreateRandomName();
        }

        private void CreateRandomName()
        {
            int robotNameCount = config.Config.Instance().RobotNameMap.ConfigMap.Count;
            // Random.Range with ints excludes the upper bound, so config ids 1 to count - 1 are
            // drawn. First and last names come from two independent draws.
            int index = UnityEngine.Random.Range(1, robotNameCount);
            int index2 = UnityEngine.Random.Range(1, robotNameCount);
            string firstName = config.Config.Instance().GetRobotNameConfig(index.ToString()).RobotNameFirst;
            string lastName = config.Config.Instance().GetRobotNameConfig(index2.ToString()).RobotNameLast;
            objBoxCreateName.GetComponent<UICreateNameNickname>().SetNickname(firstName + lastName);
        }

        private void CreateYourName()
        {
            string sName = objBoxCreateName.GetComponent<UICreateNameNickname>().GetNickname();
            sName = DisposeNickName(sName);

            // An empty name after stripping spaces and a name the module rejects both clear the
            // input and show the same translated message. IsNickNameAvailable returning an empty
            // string means the name is accepted.
            if (sName.Equals(string.Empty))
            {
                objBoxCreateName.GetComponent<UICreateNameNickname>().ClearText();
                objBoxConfirm.GetComponent<UICreateNameConfirm>().SetText(config.Config.Instance().GetTransateConfig("1000001").Description);
                objBoxConfirm.SetActive(true);
            }
            else if (CreateNameModule.Instance().IsNickNameAvailable(sName).Equals(string.Empty))
            {
                // The request carries the hero currently in slot 0.
                CreateNameModule.Instance().CreateUserInfoRequest(sName, roleId[curFullRoleIndex]);
            }
            else
            {
                objBoxCreateName.GetComponent<UICreateNameNickname>().ClearText();
                objBoxConfirm.GetComponent<UICreateNameConfirm>().SetText(config.Config.Instance().GetTransateConfig("1000001").Description);
                objBoxConfirm.SetActive(true);
            }
            // The name box closes in every branch, and CloseConfirmBoard reopens it.
            objBoxCreateName.SetActive(false);
        }

        private string DisposeNickName(string nName)
        {
            // Removes only the ASCII space character; tabs and other whitespace stay.
            return nName.Replace(" ", string.Empty);
        }

        private void CloseCreateNameBoard()
        {
            objBoxCreateName.SetActive(false);
        }

        private void CloseConfirmBoard()
        {
            objBoxConfirm.SetActive(false);
            objBoxCreateName.SetActive(true);
            objBoxCreateName.GetComponent<UICreateNameNickname>().ResetName();
        }

        private void EnableInfoBoard()
        {
            objInfoCharactor.SetActive(true);
            objInfoCapibility.SetActive(true);

            // Both boards are reactivated before they are handed to UICommon.SetTween for their
            // alpha tween.
            UICommon.SetTween(objInfoCharactor, TweenType.Alpha);
            UICommon.SetTween(objInfoCapibility, TweenType.Alpha);
        }

        private void DisableInfoBoard()
        {
            // Each alpha tween is disabled before its board is deactivated, so a half-run fade
            // does not carry on.
            objInfoCharactor.GetComponent<TweenAlpha>().enabled = false;
            objInfoCapibility.GetComponent<TweenAlpha>().enabled = false;
            objInfoCharactor.SetActive(false);
            objInfoCapibility.SetActive(false);
        }
    }
}
