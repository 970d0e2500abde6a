/*
 * NGUI helpers shared by UI code: restarting or stopping tween components, instantiating prefabs
 * under a parent, formatting countdown seconds, sorting lists by integer-valued properties,
 * greying out children, aligning a sprite beside a label, and looking up translated text from
 * config. Flags persist as empty marker files in the persistent data path: SaveAlertData creates
 * one and LoadAlert only tests that it exists, so a flag once set stays set. Most helpers call
 * GetComponent without null checks, so target objects must already carry the expected components.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using config;
using System.Reflection;

namespace zillionaire.uicommon
{
    public static class UICommon
    {
        static Dictionary<string, int> gd;
        /// <summary>
        /// Each value names a marker file with the same text under Application.persistentDataPath,
        /// used by LoadAlert and SaveAlertData.
        /// </summary>
        public enum SaveFileType
        {
            embedAlert,
            strengthenAlert,//强化开启影子提示

        }
        static readonly string embedAlert = "embedAlert";
        static readonly string strengthenAlert = "strengthenAlert";

        #region 动画
        /// <summary>
        /// 执行动画
        /// </summary>
        public static void SetTween(GameObject operateGo, TweenType type)
        {
            UITweener tweener = GetTweener(operateGo, type);
            // Reset puts the tween back to its start, so enabling it replays from the beginning;
            // if operateGo lacks the component for type, GetTweener returns null and this call
            // throws.
            tweener.Reset();
            tweener.enabled = true;
        }
        /// <summary>
        /// disable动画
        /// </summary>
        public static void DisableTween(GameObject operateGo, TweenType type)
        {
            UITweener tweener = GetTweener(operateGo, type);
            // Resetting before disabling means a later SetTween starts this tween over instead of
            // resuming it.
            tweener.Reset();
            tweener.enabled = false;
        }
        /// <summary>
        /// 执行子动画
        /// </summary>
        public static void SetTweenChild(GameObject operateGo, TweenType type)
        {
            // Only direct children are visited, and each one must carry the matching tween
            // component.
            for (int i = 0; i < operateGo.transform.childCount; i++)
            {
                UITweener tweener = GetTweener(operateGo.transform.GetChild(i).gameObject, type);
                tweener.Reset();
                tweener.enabled = true;
            }
        }
        /// <summary>
        /// Looks only on operateGo itself, not its children; a type with no case here, or a missing
        /// component, gives null.
        /// </summary>
        static UITweener GetTweener(GameObject operateGo, TweenType type)
        {
            UITweener tweener = null;
            switch (type)
            {
                case TweenType.Alpha:
                    tweener = operateGo.transform.GetComponent<TweenAlpha>();
                    break;
                case TweenType.Position:
                    tweener = operateGo.transform.GetComponent<TweenPosition>();
                    break;
                case TweenType.Rotation:
                    tweener = operateGo.transform.GetComponent<TweenRotation>();
                    break;
                case TweenType.Scale:
                    tweener = operateGo.transform.GetComponent<TweenScale>();
                    break;
                case TweenType.Colour:
                    tweener = operateGo.transform.GetComponent<TweenColor>();
                    break;
            }
            return tweener;
        }
        /// <summary>
        /// 动态设置位置动画起始位置和目标位置
        /// </summary>
        public static void SetTweenPosData(GameObject operateGo, Vector3 startPos, Vector3 endPos, float delay)
        {
            // Only writes the endpoints and delay; the tween does not run until something enables
            // it, such as SetTween with TweenType.Position.
            TweenPosition tweenPos = operateGo.transform.GetComponent<TweenPosition>();
            tweenPos.from = startPos;
            tweenPos.to = endPos;
            tweenPos.delay = delay;
        }
        public static void SetTweenRotationData(GameObject operateGo, Vector3 start, Vector3 end, float delay)
        {
            // Same pattern as SetTweenPosData; call SetTween with TweenType.Rotation afterwards to
            // play it.
            TweenRotation tweenRotation = operateGo.transform.GetComponent<TweenRotation>();
            tweenRotation.from = start;
            tweenRotation.to = end;
            tweenRotation.delay = delay;
        }
        #endregion
        #region 创建prefab
        /// <summary>
        /// 创建prefab
        /// </summary>
        public static GameObject CreatePrefab(Transform parent, GameObject prefab, string name, string id, string listenerName, GameObject messageReceiver)
        {
            // Assigning transform.parent keeps the world position, so scale is forced to one and
            // local z to zero, while the local x and y left by the reparent stay. The prefab root
            // must have a ButtonIdScript, whose receiver, id and function name come from the
            // arguments.
            GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            go.transform.parent = parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);
            go.name = name;
            go.GetComponent<ButtonIdScript>().messageReceiver = messageReceiver;
            go.GetComponent<ButtonIdScript>().id = id;
            go.GetComponent<ButtonIdScript>().funcName = listenerName;
            return go;
        }
        public static GameObject CreatePrefabOri(Transform parent, GameObject prefab, string name)
        {
            // Same placement as CreatePrefab without wiring a ButtonIdScript, so it suits prefabs
            // that have none.
            GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            go.transform.parent = parent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);
            go.name = name;
            return go;
        }
        #endregion
        #region CD时间格式化
        /// <summary>    
        /// CD time 格式化
        /// </summary>    
        public static string GetCdTime(long time, FormatTimeType formatTimeType)
        {
            // Each part is written as tens digit plus units digit: 3725 gives "01:02:05" in Hour
            // mode and "02:05" in Minute mode, where hours are dropped; any other format type
            // returns "00:00:00".
            long h = time / 3600;
            long m = (time % 3600) / 60;
            long s = (time % 3600) % 60;

            switch (formatTimeType)
            {
                case FormatTimeType.Hour:
                    return h / 10 + "" + h % 10 + ":" + m / 10 + "" + m % 10 + ":" + s / 10 + "" + s % 10;
                case FormatTimeType.Minute:
                    return m / 10 + "" + m % 10 + ":" + s / 10 + "" + s % 10;
                default:
                    return "00:00:00";
            }
        }
        public static string GetLeftTime(long time)
        {
            // No zero padding, and leftover seconds are dropped: 90061 gives 1天1小时1分钟.
            long d = time / 86400;
            long h = (time % 86400) / 3600;
            long m = (time % 86400) % 3600 / 60;
            return d + "天" + h + "小时" + m + "分钟";
        }
        /// <summary>    
        /// 剩余时间   
        /// </summary>    
        public static int GetLeftDay(long seconds)
        {
            // seconds / 86400 is long integer division, so the value is truncated before the float
            // cast; 172799 gives 1.
            int day = Mathf.FloorToInt((float)(seconds / 86400));
            return day;
        }
        #endregion

        /// <summary>    
        /// 格式化时间
        /// </summary>    
        public static DateTime ConvertDateTimeFromStamp(long stamp)
        {
            // The Unix epoch is shifted to local time before the seconds are added, so the result
            // is the local clock time for a Unix timestamp in seconds.
            DateTime dtStart = DateTime.MinValue;
            //DateTime.MinValue - 表示此实例所能表示的最早可能日期和时间   
            //TimeZone.CurrentTimeZone.ToLocalTime - 将当前的 System.TimeZone.CurrentTimeZone 对象表示的时间转换为本地时间   
            //AddSeconds(Double)-将指定的秒数加到此实例的值上。   
            dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(stamp);
            return dtStart;
        }
        #region 重置panelposition方法
        /// <summary>
        /// 重置panel的position方法
        /// </summary>
        public static void RepositionPanel(GameObject panel)
        {
            // clipRange holds the clip centre in x,y and its size in z,w; zeroing the centre along
            // with the local position returns a scrolled panel to its origin and keeps its clip
            // size. The panel must have a UIPanel.
            panel.transform.localPosition = Vector3.zero;
            panel.GetComponent<UIPanel>().clipRange = new Vector4(0, 0, panel.GetComponent<UIPanel>().clipRange.z, panel.GetComponent<UIPanel>().clipRange.w);
        }
        #endregion

        #region 列表排序
        /// <summary>
        /// 列表排序
        /// field:需要排序的字段 数组类型
        /// infoList:排序的列表 List<T>类型
        /// isMinToMax:升序还是降序
        /// </summary>
        public static void ListSort<T>(string[] field, List<T> infoList, bool isMinToMax)
        {
            // A selection sort: each pass scans indexes 0 to Count-i-1, picks the largest element
            // when ascending or the smallest when descending, and swaps it to index Count-i-1.
            // Values come from public properties named in field, converted with Convert.ToInt32.
            // Any exception, such as an unknown property name, is caught and its message written
            // with Console.WriteLine; swaps already made stay.
            try
            {
                Type type = typeof(T);

                for (int i = 0; i <= infoList.Count - 1; i++)
                {
                    // Index 0 starts as the candidate; an element equal on every field never
                    // replaces it, so the earliest of equal elements is the one moved.
                    int minMaxIndex = 0;
                    for (int j = 1; j < infoList.Count - i; j++)
                    {
                        // Setting k to field.Length ends this loop once one field differs; the
                        // next field is compared only when values are equal.
                        for (int k = 0; k < field.Length; k++)
                        {
                            PropertyInfo pi = type.GetProperty(field[k]);
                            int mixMaxIndexValue = Convert.ToInt32(pi.GetValue(infoList[minMaxIndex], null));
                            int jValue = Convert.ToInt32(pi.GetValue(infoList[j], null));

                            if (isMinToMax)
                            {
                                if (mixMaxIndexValue < jValue)
                                {
                                    minMaxIndex = j;
                                    k = field.Length;
                                }
                                else if (mixMaxIndexValue > jValue)
                                {
                                    k = field.Length;
                                }
                            }
                            else
                            {
                                if (mixMaxIndexValue > jValue)
                                {
                                    minMaxIndex = j;
                                    k = field.Length;
                                }
                                else if (mixMaxIndexValue < jValue)
                                {
                                    k = field.Length;
                                }
                            }
                        }
                    }
                    // Example, ascending on one field, [3,1,2]: pass 0 picks 3 at index 0 and
                    // swaps it to index 2, giving [2,1,3]; pass 1 swaps 2 to index 1, giving
                    // [1,2,3].
                    T temp = infoList[infoList.Count - i - 1];
                    infoList[infoList.Count - i - 1] = infoList[minMaxIndex];
                    infoList[minMaxIndex] = temp;
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #endregion
        #region 添加子物体
        public static void AddParent(GameObject parent, GameObject child)
        {
            // Reparenting keeps world placement, so local position and scale are then reset to sit
            // the child at the parent's origin at unit scale.
            child.transform.parent = parent.transform;
            child.transform.localPosition = Vector3.zero;
            child.transform.localScale = Vector3.one;
        }
        #endregion
        public static void SetGOGrayOrLight(UIAtlas grayAtlas, UIAtlas lightAtlas, Transform trans, bool isGray)
        {
            // Visits only direct children; a child with both a label and a sprite gets both
            // updated. Labels get fixed grey or light text and effect colours, and sprites only
            // swap atlas, keeping their sprite name.
            for (int i = 0; i < trans.childCount; i++)
            {
                Transform child = trans.GetChild(i);
                UILabel label = child.GetComponent<UILabel>();
                UISprite sprite = child.GetComponent<UISprite>();
                if (label != null)
                {
                    if (isGray)
                    {
                        label.color = new Color(241f/255, 241f/255, 241f/255);
                        label.effectColor = new Color(103f/255, 103f/255, 103f / 255);
                    }
                    else
                    {
                        label.color = new Color(255f / 255, 252f / 255, 227f / 255);
                        label.effectColor = new Color(165f / 255, 100f / 255, 41f / 255);
                    }
                }
                if (sprite != null)
                {
                    sprite.atlas = isGray ? grayAtlas : lightAtlas;
                }
            }
        }

        public static void SetButtonGrayOrLight(UIAtlas grayAtlas, UIAtlas lightAtlas, Transform trans, bool isGray)
        {
            for (int i = 0; i < trans.childCount; i++)
            {
                Transform child = trans.GetChild(i);
                UILabel label = child.GetComponent<UILabel>();
                UISprite sprite = child.GetComponent<UISprite>();
                // Same as SetGOGrayOrLight except that the light label colour here is plain white.
                if (isGray)
                {
                    if (label != null)
                    {
                        label.color = new Color(241f/255, 241f/255, 241f/255);
                        label.effectColor = new Color(103f/255, 103f/255, 103f/255);
                    }
                }
                else
                {
                    if (label != null)
                    {
                        label.color = new Color(1f, 1f, 1f);
                        label.effectColor = new Color(165f/255, 100f/255, 41f/255);
                    }
                }
                if (sprite != null)
                {
                    sprite.atlas = isGray ? grayAtlas : lightAtlas;
                }
            }
        }


        /// <summary>
        /// 执行文字和图片相对位置的标准
        /// </summary>
        /// <param name="type">两种坐标的基准点</param>
        /// <param name="label"></param>
        /// <param name="sprite"></param>
        /// <param name="isFight">特殊战斗情况，图片在右侧，文字居左</param> 
        public static Vector3 CalculateSpritePosAfterLabel(AlignmentType type, UILabel label, UISprite sprite, bool isFight = false)
        {
            // Left treats the label's x as its left edge: label x 10, width 100 and a 20-wide
            // sprite give 10 + 100 + 10 = 120, the sprite centre just past the text. Middle treats
            // x as the label's centre. Widths are integers, so halving truncates odd widths. Right
            // with isFight mirrors Left to the label's other side; without it the sprite keeps its
            // x. The sprite's y and z are always kept.
            float x = 0f;
            switch (type)
            {
                case AlignmentType.Left:
                    x = label.transform.localPosition.x + label.width + sprite.width / 2;
                    break;
                case AlignmentType.Middle:
                    x = label.transform.localPosition.x + label.width / 2 + sprite.width / 2;
                    break;
                case AlignmentType.Right:
                    if (isFight)
                    {
                        x = label.transform.localPosition.x - label.width - sprite.width / 2;
                    }
                    else
                    {
                        x = sprite.transform.localPosition.x;
                    }
                    break;
            }
            return new Vector3(x, sprite.transform.localPosition.y, sprite.transform.localPosition.z);
        }
        public static Vector3 CalculateSpritePosAfterLabelInFight(AlignmentType type, UILabel label, UISprite sprite)
        {
            // Gives the same results as CalculateSpritePosAfterLabel with isFight false, including
            // keeping x for Right.
            float x = 0f;
            switch (type)
            {
                case AlignmentType.Left:
                    x = label.transform.localPosition.x + label.width + sprite.width / 2;
                    break;
                case AlignmentType.Middle:
                    x = label.transform.localPosition.x + label.width / 2 + sprite.width / 2;
                    break;
                case AlignmentType.Right:
                    x = sprite.transform.localPosition.x;
                    break;
            }
            return new Vector3(x, sprite.transform.localPosition.y, sprite.transform.localPosition.z);
        }
        #region 物品颜色调整规则
        public static string AddQualityPrefix(int quality, string itemName)
        {
            // Qualities 1 to 5 each prepend one translation entry's Description to itemName; any
            // other quality returns an empty string, not the bare name.
            string result = string.Empty;
            switch (quality)
            {
                case 1:
                    result = config.Config.Instance().GetTransateConfig("1050014").Description + itemName;
                    break;
                case 2:
                    result = config.Config.Instance().GetTransateConfig("1050015").Description + itemName;
                    break;
                case 3:
                    result = config.Config.Instance().GetTransateConfig("1050016").Description + itemName;
                    break;
                case 4:
                    result = config.Config.Instance().GetTransateConfig("1050017").Description + itemName;
                    break;
                case 5:
                    result = config.Config.Instance().GetTransateConfig("1050018").Description + itemName;
                    break;
            }
            return result;
        }

        #endregion

        #region 本地存储
        public static bool LoadAlert(SaveFileType type)
        {
            // Only the file's presence is tested and its contents are never read, so SaveAlertData
            // can leave it empty.
            string folder = Application.persistentDataPath;
            string path = string.Empty;
            switch (type)
            {
                case SaveFileType.embedAlert:
                    path = Path.Combine(folder, embedAlert);
                    break;
                case SaveFileType.strengthenAlert:
                    path = Path.Combine(folder, strengthenAlert);
                    break;
            }
            if (File.Exists(path))
            {
                return true;
            }
            return false;
        }

        public static void SaveAlertData(SaveFileType type)
        {
            string folder = Application.persistentDataPath;
            string path = string.Empty;
            switch (type)
            {
                case SaveFileType.embedAlert:
                    path = Path.Combine(folder, embedAlert);
                    break;
                case SaveFileType.strengthenAlert:
                    path = Path.Combine(folder, strengthenAlert);
                    break;
            }
            // An existing marker is left alone; otherwise an empty file is created and closed at
            // once. If creation throws, the error is logged and not rethrown, and LoadAlert keeps
            // returning false for this type.
            if (File.Exists(path))
            {
                return;
            }
            else
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(path, FileMode.Create);
                }
                catch
                {
                    LogModule.Log("Accont File Exception");
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }
        #endregion

        public static string GetRewardName(int type, string code)
        {
            // Type 1 ignores code and returns one fixed entry; type 2 picks an entry for code "0",
            // "1" or "2"; any other type or code returns an empty string.
            string result = string.Empty;
            switch (type)
            {
                case 1:
                    result = config.Config.Instance().GetTransateConfig("RewardT010000").Description;
                    break;
                case 2:
                    switch (code)
                    {
                        case "0":
                            result = config.Config.Instance().GetTransateConfig("RewardT020000").Description;
                            break;
                        case "1":
                            result = config.Config.Instance().GetTransateConfig("RewardT020001").Description;
                            break;
                        case "2":
                            result = config.Config.Instance().GetTransateConfig("RewardT020002").Description;
                            break;
                    }
                    break;
                default:
                    result = string.Empty;
                    break;
            }
            return result;
        }
    }
}
