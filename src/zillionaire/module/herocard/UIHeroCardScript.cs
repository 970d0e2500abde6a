/*
 * Drives a three-tab hero card window: equipping a hero card, strengthening a main card with other
 * cards (plus a two-card quality upgrade), and an album where cards are embedded and starred,
 * grouped by quality in pages of eight. Clicks arrive as named messages from UIButtonMessage cards
 * and alert callbacks; handlers update HeroCardModule's selection lists and send requests, and the
 * public Rsp methods rebuild cards and start timed animations through Invoke and coroutines. Card
 * objects are tracked in four dictionaries keyed by hero id, and dirty flags defer grid
 * repositioning to LateUpdate. OnMonoEnable must fill the tab panel arrays before choosing a tab,
 * and FusionRsp must build the strengthen effects before the level-bar logic reads them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using zillionaire.uicommon;
using zillionaire.module.shop;
using zillionaire.module.item;
using config;
using protocol;


namespace zillionaire.module.herocard
{
    public class UIHeroCardScript : AbsUIWindow
    {
        /// <summary>
        /// Slider step added on every level-bar tick. Ticks run every 0.05 seconds, so a bar going
        /// from 0 to 1 takes ten ticks, half a second, and the out-tween durations are derived from
        /// the same step.
        /// </summary>
        private float changeValue = 0.1f;
        //强化成长动画
        public GameObject qualityGrowAnim;
        /// <summary>
        /// Parent of every strengthen and quality-growth effect instance. All of them sit at its
        /// local origin except the part-one effects, which take their positions from
        /// cardStrengthenAnimPart1Pos.
        /// </summary>
        public Transform animParent;
        /// <summary>
        /// Delay in seconds after StrengthenMixRsp before QualityGrowAnimListener creates the
        /// quality growth effect.
        /// </summary>
        public float cardQualityGrowAnimTime;
        /// <summary>
        /// Seconds the quality growth effect lives; its removal in DestroyQualityGrowAnim is also
        /// what gives UI camera input back.
        /// </summary>
        public float destroyQualityGrowAnim;
        private GameObject qualityGrowAnimInst;

        //卡牌强化动画
        public GameObject cardStrengthenAnimPart1;
        /// <summary>
        /// Local positions of the part-one effects, read by index. Up to three part-one effects are
        /// created, so this array and part1InactiveTime need at least three entries whenever three
        /// or more cards are consumed.
        /// </summary>
        public Vector3[] cardStrengthenAnimPart1Pos;
        /// <summary>
        /// One prefab per consumed card, used up to this array's length. Each prefab must carry a
        /// Delay component, because its delayTime schedules a sound.
        /// </summary>
        public GameObject[] cardStrengthenAnimPart2;
        public GameObject cardStrengthenAnimPart3;
        public GameObject cardStrengthenAnimPart4;
        public float cardStrengthenGrowAnimTime;
        /// <summary>
        /// Seconds until DestroyCardStrengthenAnim runs; that call also marks the effect half of
        /// the strengthen animation as finished.
        /// </summary>
        public float destroyCardStrengthenAnim;
        /// <summary>
        /// Points at whichever per-quality page dictionary QulityChoiceListener last selected.
        /// EmbedHeroRsp, PlayStar, PlayCanStarAnim and StarHeroRsp index it by page number text, so
        /// a quality must have been chosen before they run.
        /// </summary>
        private Dictionary<string, GameObject> qualityHeroDict;
        /// <summary>
        /// Page objects for each quality, keyed by one-based page number as text ("1", "2", ...).
        /// They are kept across quality switches, so CreateQualityHero reuses existing pages
        /// instead of creating them again.
        /// </summary>
        private Dictionary<string, GameObject> qualityCHeroDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> qualityBHeroDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> qualityAHeroDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> qualityAPHeroDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> qualitySHeroDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Effect instances from the latest strengthen animation. They are sized in
        /// CardStrengthenGrowAnimListener, read by PlayLevelBarAnim to pick its delay, and
        /// destroyed by DestroyCardStrengthenAnim.
        /// </summary>
        private GameObject[] cardStrengthenGrowAnimPart1Inst;
        private GameObject[] cardStrengthenGrowAnimPart2Inst;
        private GameObject cardStrengthenGrowAnimPart3Inst;
        private GameObject cardStrengthenGrowAnimPart4Inst;

        //强化时间间隔
        public float[] part1InactiveTime;

        //反调camera黑屏
        public GameObject uiCamera;

        /// <summary>
        /// Together with levelUpdone, gates SetAnimDone. Both are cleared when a strengthen
        /// animation starts, and input returns only after the effects are destroyed and the level
        /// bar has finished, in either order.
        /// </summary>
        private bool strengthenDone = false;

        //强化动画参数
        private int changeTimes;
        /// <summary>
        /// Levels gained by the last strengthen: the level after the request minus
        /// StrengthenAgoLevel. Zero means the bar only fills to endValue; a positive value makes it
        /// wrap through that many full bars first.
        /// </summary>
        private int times;
        /// <summary>
        /// Bar fraction to stop at: experience over the current level's cost, or 1 when the level
        /// is beyond the cost table.
        /// </summary>
        private float endValue;
        /// <summary>
        /// Level shown while the bar wraps. It starts at StrengthenAgoLevel and rises by one per
        /// full bar.
        /// </summary>
        private int oldLevel;
        /// <summary>
        /// Maximum level of the main card, used as the denominator of the level label during the
        /// animation.
        /// </summary>
        private int animGrowLevel;
        public GameObject StrengthenLevelBar;
        /// <summary>
        /// Full bars completed in the current animation; SetFullBarAnim stops wrapping when it
        /// equals times.
        /// </summary>
        private int count;
        private bool levelUpdone = false;

        public UIAtlas rgbHeroAtlas;
        public UIAtlas grayHeroAtlas;

        /// <summary>
        /// Page and slot of the last embedded card, as returned by GetEmbedHeroPos.
        /// </summary>
        private List<int> heroPos;
        /// <summary>
        /// Star counts of the last embedded card. PlayStar reads them when it resumes, so another
        /// EmbedHeroRsp before then changes what it shows.
        /// </summary>
        private List<int> starsCount;

        /// <summary>
        /// Done-task count saved when an embedded card's panel opens; StarHeroRsp passes it to the
        /// star animation as the starting count.
        /// </summary>
        private int origionStarCount;

        /// <summary>
        /// Invoked by name from StrengthenMixRsp after cardQualityGrowAnimTime. It creates the
        /// effect, blocks UI input by disabling the UICamera, and schedules DestroyQualityGrowAnim,
        /// which enables it again.
        /// </summary>
        private void QualityGrowAnimListener()
        {
            qualityGrowAnimInst = UICommon.CreatePrefabOri(animParent, qualityGrowAnim, "QualityGrowAnim");
            qualityGrowAnimInst.transform.localPosition = Vector3.zero;
            
            uiCamera.GetComponent<UICamera>().enabled = false;
            Invoke("DestroyQualityGrowAnim", destroyQualityGrowAnim);

        }

        /// <summary>
        /// Scheduled once per part-two effect by CardStrengthenGrowAnimListener, each at that
        /// effect's Delay.delayTime, so the sound repeats once per effect at those delays.
        /// </summary>
        private void PlaySound()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0032"));
        }

        /// <summary>
        /// Builds the strengthen effect for cardNum consumed cards; FusionRsp passes at most 4. It
        /// clears both completion flags, disables UI and mask drag-camera input until SetAnimDone,
        /// and creates up to three part-one effects, one part-two effect per card up to that
        /// array's length, and one each of parts three and four. For cardNum 2 with four part-two
        /// prefabs, that is two part-one effects, two part-two effects and two delayed sounds.
        /// </summary>
        private void CardStrengthenGrowAnimListener(int cardNum)
        {
            levelUpdone = false;
            strengthenDone = false;

            uiCamera.GetComponent<UICamera>().enabled = false;
            WindowCommonUI.Instance().SetMaskDragCameraActive(false);            

            // Caps at three. For example, cardNum 4 gives 3, while cardNum 0 gives 0 and an empty
            // array, which PlayLevelBarAnim later maps to its longest delay.
            int part1Length = cardNum > 3 ? 3 : cardNum;
            int part2Length = cardNum > cardStrengthenAnimPart2.Length ? cardStrengthenAnimPart2.Length : cardNum;
            
            cardStrengthenGrowAnimPart1Inst = new GameObject[part1Length];
            cardStrengthenGrowAnimPart2Inst = new GameObject[part2Length];
            for (int i = 0; i < part1Length; ++i)
            {
                cardStrengthenGrowAnimPart1Inst[i] = UICommon.CreatePrefabOri(animParent, cardStrengthenAnimPart1, "part1" + i.ToString());
                // Each part-one effect gets its own deactivation time from part1InactiveTime, so
                // its DestroyObj timer can differ per slot; the prefab must carry a DestroyObj
                // component.
                cardStrengthenGrowAnimPart1Inst[i].GetComponent<DestroyObj>().inactiveTime = part1InactiveTime[i];
                cardStrengthenGrowAnimPart1Inst[i].transform.localPosition = cardStrengthenAnimPart1Pos[i];
            }

            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0033"));

            for (int i = 0; i < part2Length; ++i)
            {
                cardStrengthenGrowAnimPart2Inst[i] = UICommon.CreatePrefabOri(animParent, cardStrengthenAnimPart2[i], "part2" + i.ToString());
                cardStrengthenGrowAnimPart2Inst[i].transform.localPosition = Vector3.zero;
                // Parts two and three are scaled to 320 on each axis, while parts one and four
                // keep the prefab scale.
                cardStrengthenGrowAnimPart2Inst[i].transform.localScale = new Vector3(320, 320, 320);

                Invoke("PlaySound", cardStrengthenGrowAnimPart2Inst[i].GetComponent<Delay>().delayTime);
            }


            cardStrengthenGrowAnimPart3Inst = UICommon.CreatePrefabOri(animParent, cardStrengthenAnimPart3, "part3");
            cardStrengthenGrowAnimPart3Inst.transform.localPosition = Vector3.zero;
            cardStrengthenGrowAnimPart3Inst.transform.localScale = new Vector3(320, 320, 320);

            cardStrengthenGrowAnimPart4Inst = UICommon.CreatePrefabOri(animParent, cardStrengthenAnimPart4, "part4");
            cardStrengthenGrowAnimPart4Inst.transform.localPosition = Vector3.zero;

            // Destruction also sets strengthenDone, so this delay decides the earliest moment
            // input can come back.
            Invoke("DestroyCardStrengthenAnim", destroyCardStrengthenAnim);

           

        }

        /// <summary>
        /// Runs when the window is disabled. It destroys any live effects and stops the repeating
        /// bar ticks and a pending LevelUpAnim. Because DestroyCardStrengthenAnim sets
        /// strengthenDone, input is also restored here if the bar had already finished.
        /// </summary>
        public void ClearFusionAnim()
        {
            DestroyCardStrengthenAnim();
            DestroyQualityGrowAnim();
            CancelInvoke("SetFullBarAnim");
            CancelInvoke("SetLevelBarAnim");
            CancelInvoke("LevelUpAnim");
        }

        private void DestroyQualityGrowAnim()
        {
            // Input is re-enabled before the effect is destroyed, and this happens even when no
            // effect exists, so the call also serves as a plain input reset from ClearFusionAnim.
            uiCamera.GetComponent<UICamera>().enabled = true;
            WindowCommonUI.Instance().SetMaskDragCameraActive(true);

            if (qualityGrowAnimInst != null)
            {
                GameObject.Destroy(qualityGrowAnimInst);
            }


            

        }

        private void DestroyCardStrengthenAnim()
        {
            // Marks the effect half finished before cleanup. If LevelUpAnim has already set
            // levelUpdone, SetAnimDone restores input and runs FusionAnimEnd from here.
            strengthenDone = true;
            SetAnimDone();

            // The null checks cover calls made before any animation was built, such as
            // ClearFusionAnim on the first disable, when these arrays are still unassigned.
            if (cardStrengthenGrowAnimPart1Inst != null)
            {
                for (int i = 0; i < cardStrengthenGrowAnimPart1Inst.Length; ++i)
                {
                    if (cardStrengthenGrowAnimPart1Inst[i] != null)
                    {
                        GameObject.Destroy(cardStrengthenGrowAnimPart1Inst[i]);
                    }
                }
            }

            if (cardStrengthenGrowAnimPart2Inst != null)
            {
                for (int i = 0; i < cardStrengthenGrowAnimPart2Inst.Length; ++i)
                {
                    if (cardStrengthenGrowAnimPart2Inst[i] != null)
                    {
                        GameObject.Destroy(cardStrengthenGrowAnimPart2Inst[i]);
                    }
                }
            }

            if (cardStrengthenGrowAnimPart3Inst != null)
            {
                GameObject.Destroy(cardStrengthenGrowAnimPart3Inst);
            }

            if (cardStrengthenGrowAnimPart4Inst != null)
            {
                GameObject.Destroy(cardStrengthenGrowAnimPart4Inst);
            }
 
        }


        /// <summary>
        /// Called from HeroStrengthenShow after CardStrengthenGrowAnimListener has sized the
        /// part-one array, which is read here. More part-one effects mean a later start: 1 gives 2
        /// s, 2 gives 2.3 s, 3 gives 2.5 s, and 2.8 s is used when none were created.
        /// </summary>
        private void PlayLevelBarAnim()
        {
            // The level before the strengthen request, so the wrap count and labels start from
            // where the card was.
            oldLevel = HeroCardModule.Instance().StrengthenAgoLevel;
            if (cardStrengthenGrowAnimPart1Inst.Length == 1)
            {
                Invoke("PlayLevelBarAnimTure", 2f);
            }
            else if (cardStrengthenGrowAnimPart1Inst.Length == 2)
            {
                Invoke("PlayLevelBarAnimTure", 2.3f);
            }
            else if (cardStrengthenGrowAnimPart1Inst.Length == 3)
            {
                Invoke("PlayLevelBarAnimTure", 2.5f);
            }
            else
            {
                Invoke("PlayLevelBarAnimTure", 2.8f);
            }
        }

        /// <summary>
        /// Starts the bar tick every 0.05 s. With no level gained, the bar fills straight to
        /// endValue; otherwise it fills to 1 first and SetFullBarAnim handles the wrapping. The
        /// out-tween lasts ticks times interval: from 0.2 to an endValue of 0.8, that is 0.05 × 0.6
        /// / 0.1 = 0.3 s, six ticks.
        /// </summary>
        private void PlayLevelBarAnimTure()
        {
            // Reset so SetFullBarAnim counts wraps from zero for this animation only.
            count = 0;

            if (times == 0)
            {
                InvokeRepeating("SetLevelBarAnim", 0.001f, 0.05f);
                strengthenTab.SetAnimOutActive(true);
                strengthenTab.SetAnimOutTween(0, 1, 0.05f * (endValue - StrengthenLevelBar.GetComponent<UISlider>().value) / changeValue);
            }
            else
            {
                InvokeRepeating("SetFullBarAnim", 0.001f, 0.05f);
                strengthenTab.SetAnimOutActive(true);
                strengthenTab.SetAnimOutTween(0, 1, 0.05f * (1 - StrengthenLevelBar.GetComponent<UISlider>().value) / changeValue);
            }

        }

        /// <summary>
        /// The final stretch. Each tick adds one step; once the bar is at or past endValue, it is
        /// clamped to it, the tick stops, and LevelUpAnim is scheduled. With an endValue of 0, for
        /// example a level reached with no leftover experience, the first tick reaches 0.1 and is
        /// clamped back to 0.
        /// </summary>
        private void SetLevelBarAnim()
        {
            SetStrengthenLevelBar(StrengthenLevelBar.GetComponent<UISlider>().value + changeValue);
            if (StrengthenLevelBar.GetComponent<UISlider>().value >= endValue)
            {
                StrengthenLevelBar.GetComponent<UISlider>().value = endValue;
                strengthenTab.SetAnimOutActive(false);
                CancelInvoke("SetLevelBarAnim");
                Invoke("LevelUpAnim", 0.001f);
            }
        }


        /// <summary>
        /// Each full bar counts one gained level: the bar resets to 0, the shown level rises, and
        /// the out-tween restarts for a whole bar. Going from level 3 to 5 with a maximum of 10
        /// shows 4/10, then 5/10; then count equals times and the tick hands over to
        /// SetLevelBarAnim for the remainder.
        /// </summary>
        private void SetFullBarAnim()
        {

            SetStrengthenLevelBar(StrengthenLevelBar.GetComponent<UISlider>().value + changeValue);

            if (StrengthenLevelBar.GetComponent<UISlider>().value >= 1.0f)
            {
                oldLevel += 1;
                count += 1;
                StrengthenLevelBar.GetComponent<UISlider>().value = 0.0f;
                strengthenTab.SetAnimOutActive(true);
                strengthenTab.SetAnimOutTween(0, 1, 0.05f * (1 - StrengthenLevelBar.GetComponent<UISlider>().value) / changeValue);
                SetStrengthenLevelLabel(oldLevel.ToString() + "/" + animGrowLevel.ToString());
            }

            // The new repeating tick starts before this one is cancelled; CancelInvoke names only
            // SetFullBarAnim, so SetLevelBarAnim keeps running.
            if (count == times)
            {
                InvokeRepeating("SetLevelBarAnim", 0.001f, 0.05f);
                CancelInvoke("SetFullBarAnim");
            }

        }


        /// <summary>
        /// Shows the upgrade effect only when at least one level was gained, then marks the bar
        /// half finished for SetAnimDone.
        /// </summary>
        private void LevelUpAnim()
        {
            if (times > 0)
            {
                strengthenTab.SetAnimUpgradeActive();
            }
            
            levelUpdone = true;
            SetAnimDone();
        }


        /// <summary>
        /// Reached from both completion paths, so whichever finishes second restores the UI camera,
        /// the mask drag camera and the HERO drag-camera depth. It then runs FusionAnimEnd, so the
        /// share prompt can only follow a fully finished animation.
        /// </summary>
        private void SetAnimDone()
        {
            if (levelUpdone && strengthenDone)
            {
                uiCamera.GetComponent<UICamera>().enabled = true;
                WindowCommonUI.Instance().SetMaskDragCameraActive(true);
                WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
                FusionAnimEnd();
            }
        }




        public GameObject[] cardInfo;
        /// <summary>
        /// Tween endpoints for the equip tab's three sliding panels. Tag1Ori and OnMonoDisable
        /// write them back into the tweens because ChangeTweenPosition swaps from and to in place.
        /// </summary>
        public Vector3 tag1PlayerCardFrom;
        public Vector3 tag1PlayerCardTo;
        public Vector3 playerPropertyPanelFrom;
        public Vector3 playerPropertyPanelTo;
        public Vector3 changeCardPanelFrom;
        public Vector3 changeCardPanelTo;
        public GameObject cardItem;
        public GameObject strengthenItem;
        public UIBottomAddScript bottomAddScript;

        public GameObject cardQualityGrowPrefab;

        //three func tag
        public HeroCardScript heroCardTab;
        public CardStrengthenScript strengthenTab;
        public HeroEmbedScript embedTab;
        public HeroAnchorLeftInfoScript PanelLeft;
        public GameObject ItemEquipGrid;
        /// <summary>
        /// Heroes other than the equipped one, loaded by CreateAllItem to build the card list.
        /// </summary>
        List<HeroDTO> playerCardList;
        public GameObject Top;
        public GameObject Effect;
        public AllCardClipScript allCardClip;
        public UISprite bookletTagBg;
        public UISprite bookletTagText;
        public UIAtlas specialRgbAtlas;
        public UIAtlas specialGrayAtlas;
        public UIAtlas mainRgbAtlas;
        public UIAtlas mainGrayAtlas;

        /// <summary>
        /// Hero id offered in the not-embedded panel. CardEmbedListener saves it, and
        /// EmbedHeroAlertListener sends it when the confirm alert is accepted.
        /// </summary>
        private string heroAlertId = string.Empty;
        /// <summary>
        /// Last quality toggle value read in SelectAllListener; CardFusionCloseListener sets it
        /// back to true.
        /// </summary>
        private bool selectStrengthen = true;

        /// <summary>
        /// Hero id for the delayed AnimActiveNormalCard call scheduled by HeroStrengthenShow.
        /// </summary>
        private string animNeedId = string.Empty;

        public UIDraggableCamera draggableCamera;

        /// <summary>
        /// Hero id to its card in the shared card list. The equipped hero is kept out of it on the
        /// equip tab and added back, with the in-use marker, on the strengthen tab.
        /// </summary>
        private Dictionary<string, GameObject> playerCardDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Cards the player can tick as strengthen material, shown in the fusion grid of the
        /// selection alert.
        /// </summary>
        private Dictionary<string, GameObject> strengthenDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Cards already chosen as material, shown in the strengthen list grid.
        /// </summary>
        private Dictionary<string, GameObject> strengthenListDict = new Dictionary<string, GameObject>();
        /// <summary>
        /// Candidate cards for the two-card quality upgrade, moved between the candidate grid and
        /// the two mix slots.
        /// </summary>
        private Dictionary<string, GameObject> strengthenMixDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Deferred-work flags that handlers set and LateUpdate consumes once, so several changes
        /// in one frame cause a single reposition.
        /// </summary>
        private bool updateItemGrid = false;
        private bool updateDragPanel = false;
        private bool updateGrid = false;
        /// <summary>
        /// Set by QualityGrowListener so that LateUpdate records the candidate panel's position and
        /// clip range after the grid has been built.
        /// </summary>
        private bool getAmaxPanelPos = false;

        public CardTag cardTag;
        public GameObject[] tags;
        public GameObject[] property;

        /// <summary>
        /// The active tab. NULL after OnMonoDisable, so the next tab switch always runs its full
        /// setup.
        /// </summary>
        private enum HeroTag
        {
            HeroCard,
            HeroStrengthen,
            HeroEmbed,
            NULL
        }

        private HeroTag tagStatus = HeroTag.NULL;

        //卡牌穿戴用到的
        public GameObject cardInUse;
        /// <summary>
        /// Filled in OnMonoEnable with the equip tab's three sliding panels, for
        /// ChangeTweenPosition.
        /// </summary>
        GameObject[] tag1Obj = new GameObject[3];
        public GameObject CardUtilityGrid;
        /// <summary>
        /// True from construction until the first LateUpdate, which sets the scroll bar once.
        /// </summary>
        private bool setScrool = true;
        private string oldSelectedId = string.Empty;
        private bool levelSort;
        private bool newSort;
        private bool isLevelSort = true;

        /// <summary>
        /// State for ChangeTweenPosition. front is true when the next down call should play the
        /// slide, and false once it has played until an up call. first is true while the tweens
        /// still hold their configured direction.
        /// </summary>
        private bool front = true;
        private bool first = true;

        //卡牌强化用到的
        public GameObject help;
        public UISprite stretchBg;
        public GameObject[] cardLevel;
        /// <summary>
        /// Filled in OnMonoEnable with the strengthen tab's three sliding panels.
        /// </summary>
        GameObject[] tag2Obj = new GameObject[3];
        public Vector3 qualityGrowFrom;
        public Vector3 qualityGrowTo;
        public Vector3 cardLevelUpFrom;
        public Vector3 cardLevelUpTo;
        public Vector3 cardStrengthenFrom;
        public Vector3 cardStrengthenTo;

        /// <summary>
        /// The last card outlined by HalfCardListener, so only one card at a time shows an outline.
        /// </summary>
        private GameObject oldItem;

        /// <summary>
        /// Ids of the two upgraded cards, copied by StrengthenMixRsp before the module group is
        /// cleared, for the delayed RemoveStrengthenMixHero.
        /// </summary>
        private string strengthenMixGroupFirst = string.Empty;
        private string strengthenMixGroupSecond = string.Empty;
        /// <summary>
        /// Number of filled mix slots; cost and labels change when it reaches 2, and all candidates
        /// reappear when it returns to 0.
        /// </summary>
        private int strengthenMixCount;
        /// <summary>
        /// The result card shown in the mix end area, removed by ClearUpgradeNewHero on the next
        /// mix click or upgrade open.
        /// </summary>
        private GameObject upgradeNewHero;
        /// <summary>
        /// Hero from the mix response, used by the delayed CreateMixRspHero and CreateNewHero.
        /// </summary>
        HeroDTO mixRspHero;

        private static Dictionary<string, int> hu;
        private static Dictionary<string, int> hv;
        private static Dictionary<string, int> hw;
        private static Dictionary<string, int> hx;
        private static Dictionary<string, int> hy;
        private static Dictionary<string, int> hz;

        /// <summary>
        /// One-key add candidates, each with a sort name from SortChangeName. StrengthenAddListener
        /// and StrengthenListListener add to it when a card is taken off the list, and
        /// ClearStrengthenList empties it.
        /// </summary>
        List<SortHeroClass> sortHeroList = new List<SortHeroClass>();

        /// <summary>
        /// Maps a hero to an effect index. Type -1 gives 2 whatever the quality; otherwise quality
        /// 4 gives 0, quality 5 gives 1, and any other quality gives -1. For example, quality 5
        /// with type 0 gives 1, and with type -1 gives 2.
        /// </summary>
        public int GetGfxId(int quality, int type)
        {
            if (type == -1)
            {
                return 2;
            }
            if (quality == 4)
            {
                return 0;
			}
            if (quality == 5)
			{
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Called from TagListener: the embed tab gets the taller background (519), and the other
        /// two tabs get 314.
        /// </summary>
        private void SetStretchBgWidth(bool isEmbed)
        {
            if (isEmbed)
            {
                stretchBg.height = 519;
            }
            else
            {
                stretchBg.height = 314;
            }
        }

        //================================卡牌强化函数集===============================

        private void Tag2Ori()
        {
            // Resets the strengthen tab to its empty state: first and front are set so the next
            // main-card choice slides panels in with their configured direction, tweens and level
            // display are cleared, alerts close, and CreateUseHero puts the equipped hero's card
            // into the list.
            first = true;
            front = true;
			RePositionStrengthenPanels();
			strengthenTab.SetCurrentLevel(Config.Instance().GetTransateConfig("2010016").Description);
            strengthenTab.ShowMaxLevel(false);
            strengthenTab.SetStrengthenLevelBar(0f);
            DisableStrengthenTween();
            FalseStrengthenAlert();
            strengthenTab.SetStrengthenPropertyEmpty();
            CreateUseHero();
        }

        /// <summary>
        /// Adds the equipped hero's card only if it is missing. It is named "zzz" or "000"
        /// depending on the grid direction, keeping it at an extreme of the name order either way,
        /// and the in-use marker becomes its child at its origin.
        /// </summary>
        private void CreateUseHero()
        {
            if (!playerCardDict.ContainsKey(DataModule.Instance().MySelfDAO.HeroId))
            {
                int usingHeroLevel = DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).Level;
                GameObject GO = UICommon.CreatePrefab(CardUtilityGrid.transform, cardItem, "000", DataModule.Instance().MySelfDAO.HeroId, "PlayerCardListener", gameObject);
                GO.GetComponent<UIDragCamera>().draggableCamera = draggableCamera;

                if (CardUtilityGrid.GetComponent<UIGrid>().max2Min)
                {
                    GO.name = "zzz";
                }
                else
                {
                    GO.name = "000";
                }

                GO.GetComponent<UIButtonMessage>().target = gameObject;
                UIZillionaireCommon.SetHalfHeroCard(GO, DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId, usingHeroLevel.ToString());
                playerCardDict.Add(DataModule.Instance().MySelfDAO.HeroId, GO);
                cardInUse.SetActive(true);
                cardInUse.transform.parent = GO.transform;
                cardInUse.transform.localPosition = Vector3.zero;

                updateGrid = true;
            }
        }

        /// <summary>
        /// Hides the three strengthen alerts and restores the HERO drag-camera depth that opening
        /// them lowered.
        /// </summary>
        private void FalseStrengthenAlert()
        {
            strengthenTab.ShowPlayerCardStrengthen(false);
            strengthenTab.ShowAlertCardMix(false);
            strengthenTab.ShowAlertCardFusion(false);
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
        }

        /// <summary>
        /// Stops the three strengthen panels' position tweens so they do not play when the tab is
        /// shown.
        /// </summary>
        private void DisableStrengthenTween()
        {
            UICommon.DisableTween(strengthenTab.qualityGrow, TweenType.Position);
            UICommon.DisableTween(strengthenTab.cardLevelUp, TweenType.Position);
            UICommon.DisableTween(strengthenTab.cardStrengthen, TweenType.Position);
        }

        /// <summary>
        /// Writes the configured endpoints back into the strengthen tweens, undoing any from/to
        /// swaps made by ChangeTweenPosition.
        /// </summary>
        private void RePositionStrengthenPanels()
        {
            strengthenTab.SetQualityGrowTweenFromTo(qualityGrowFrom, qualityGrowTo);
            strengthenTab.SetCardLevelUpTweenFromTo(cardLevelUpFrom, cardLevelUpTo);
            strengthenTab.SetCardStrengthenTweenFromTo(cardStrengthenFrom, cardStrengthenTo);
        }

        private void SetStrengthenLevelBar( float barValue )
        {
            StrengthenLevelBar.GetComponent<UISlider>().value = barValue;
        }

        private void SetStrengthenLevelLabel(string strengthenLevelValue)
        {
			strengthenTab.SetStrengthenLevelLabel(Config.Instance().GetTransateConfig("2010016").Description + strengthenLevelValue);
        }

        /// <summary>
        /// Shows the max-level marker only when both values are equal; callers pass (1, 2) just to
        /// hide it.
        /// </summary>
        private void CheckStrengthenLevelMax(int level, int maxLevel)
        {
            if (level == maxLevel)
            {
                strengthenTab.ShowMaxLevel(true);
            }
            else
            {
                strengthenTab.ShowMaxLevel(false);
            }
        }

        /// <summary>
        /// Each cardLevel object must have StrengthenBar and StrengthenCardPropertyLabel children,
        /// found by name.
        /// </summary>
        private void SetStrengthenPropertyEmpty()
        {
            for (int i = 0; i < cardLevel.Length; i++)
            {
                cardLevel[i].transform.Find("StrengthenBar").GetComponent<UISlider>().value = 0.0f;
                cardLevel[i].transform.Find("StrengthenCardPropertyLabel").GetComponent<UILabel>().text = string.Empty;
            }
        }

        #region 强化英雄详情

        /// <summary>
        /// Makes id the main card of the strengthen tab: it records it in MainId, slides the panels
        /// in, discards previous material, and fills the card, level text, bar and properties. Then
        /// one of three states follows: max-level info, the type -1 info, or the normal card
        /// selection.
        /// </summary>
        private void Tag2HeroShow(string id)
        {
            HeroDTO heroDTO = DataModule.Instance().MyHeroDAO.GetHeroById(id);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
            strengthenTab.ShowSelectCardInfo();
            oldSelectedId = id;
            HeroCardModule.Instance().MainId = id;
            ChangeTweenPosition(tag2Obj, true);
            
            ClearStrengthenList();

            strengthenTab.SetHeroInfo(strengthenTab.playerCardStrengthen, heroDTO.ConfigId, heroDTO.Level.ToString());
            strengthenTab.CreateGfx(strengthenTab.playerCardStrengthen.transform, GetGfxId(baseHeroConfig.Quality, baseHeroConfig.Type), true);
            strengthenTab.SetCurrentLevel(Config.Instance().GetTransateConfig("2010016").Description + heroDTO.Level.ToString() + "/" + baseHeroConfig.GrowLevel.ToString());
            strengthenTab.ShowMaxLevel(heroDTO.Level == baseHeroConfig.GrowLevel);
            // At max level the bar is simply full, so GrowCost is not indexed for that level.
            if (heroDTO.Level == baseHeroConfig.GrowLevel)
            {
                strengthenTab.SetStrengthenLevelBar(1.0f);
            }
            else
            {
                // The bar fraction is experience over the cost of the current level, with GrowCost
                // starting at level 1 at index 0. For example, level 3 with 30 experience and a
                // cost of 120 shows 0.25.
                strengthenTab.SetStrengthenLevelBar((float)heroDTO.Exp / (float)baseHeroConfig.GrowCost[heroDTO.Level - 1]);
            }
            SetStrengthenProperty(id);

            // Max level takes priority over type; the type check inside only picks the variant of
            // the max-level info.
            if (IsHeroCardMaxLevel(id, heroDTO.ConfigId ))
            {
                if (Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId).Type == -1)
                {
                    strengthenTab.ShowCardGotMaxInfo(true);
                }
                else
                {
                    strengthenTab.ShowCardGotMaxInfo(false);
                }
                
            }
            else if (IsHeroCardExpType(heroDTO.ConfigId))
            {
                strengthenTab.ShowExpCardInfo();
            }
            else
            {
                strengthenTab.ActiveSelectedCard(id);
            }
            
            strengthenTab.ShowPlayerCardStrengthen(true);
            strengthenTab.ReSetStrengthenListPanel();
            

        }

		/// <summary>
		/// Reads the current level from the data module, so after FusionRsp it reflects the updated
		/// hero.
		/// </summary>
		private bool IsHeroCardMaxLevel(string id, string configId)
		{
			return DataModule.Instance().MyHeroDAO.GetHeroById(id).Level == Config.Instance().GetBaseHeroConfig(configId).GrowLevel;
		}

		private void HeroCardMaxLevel()
		{
            strengthenTab.ShowCardGotMaxInfo(false);
		}

        /// <summary>
        /// Type -1 is the same marker that GetGfxId and Tag1HeroShow treat separately.
        /// </summary>
        private bool IsHeroCardExpType(string configId)
		{
            if (Config.Instance().GetBaseHeroConfig(configId).Type == -1)
			{
                return true;
            }
            return false;
		}

		private void HeroCardExpType()
		{
            strengthenTab.ShowExpCardInfo();
		}

        /// <summary>
        /// Destroys the chosen-material cards and removes each one's id from the module's
        /// StrengthenList, so the module and the grid agree; it also empties the one-key
        /// candidates. Ids in StrengthenList that have no card here stay in the list.
        /// </summary>
        private void ClearStrengthenList()
        {
            sortHeroList.Clear();
            foreach (string id in strengthenListDict.Keys)
            {
                GameObject.Destroy(strengthenListDict[id]);
                HeroCardModule.Instance().StrengthenList.Remove(id);
            }
            strengthenListDict.Clear();

            updateGrid = true;
        }

        /// <summary>
        /// For each displayed ability, the slider combines the equipped dice's share and the hero's
        /// own share at its level. The number text is Number at index level-1, so level 1 reads
        /// index 0 and Number must hold at least as many entries as the level.
        /// </summary>
        private void SetStrengthenProperty(string id)
        {
            BaseHeroConfig heroConfig = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId);
            DiceDTO diceConfig = DataModule.Instance().MyDiceDAO.GetDice(DataModule.Instance().MySelfDAO.UseDiceId);
            BaseDiceConfig dice = Config.Instance().GetBaseDiceConfig(diceConfig.ConfigId);
            int heroLevel = DataModule.Instance().MyHeroDAO.GetHeroById(id).Level;

            int heroAbilityLen = heroConfig.DisplayAbilityList.Count;
            string[] propertyNameList = new string[heroAbilityLen];            
            string[] spriteNameList = new string[heroAbilityLen];
            string[] plusNumList = new string[heroAbilityLen];
            float[] sliderValue = new float[heroAbilityLen];

            for (int i = 0; i < heroConfig.DisplayAbilityList.Count; ++i)
            {
                float diceAddProperty = HeroCardModule.Instance().GetDiceSliderValue(heroConfig.DisplayAbilityList[i].Type);
                float heroAddProperty = HeroCardModule.Instance().GetPropertySliderValue(heroConfig.Id, heroLevel, i);
                spriteNameList[i] = HeroCardModule.Instance().GetSliderSpriteName(diceAddProperty + heroAddProperty);
                sliderValue[i] = HeroCardModule.Instance().GetSliderValue(diceAddProperty + heroAddProperty);
                plusNumList[i] = heroConfig.DisplayAbilityList[i].Number[heroLevel - 1].ToString();
                propertyNameList[i] = Config.Instance().GetAbilityConfig(heroConfig.DisplayAbilityList[i].Type).AbilityName;

            }

            strengthenTab.SetCardProp(propertyNameList, spriteNameList, sliderValue, plusNumList);
            

        }
        #endregion


        //=======================================标签===============================================
        private void TagListener(string id)
        {
            // Handles the three tab buttons: "0" equip, "1" strengthen, "2" embed. Each case
            // highlights its tab, leaves only the other two clickable and runs that tab's setup.
            // The embed tab is refused with a tip below the AlbumSystemLock level and returns
            // before the shared tail. Any other id skips the switch but still runs the tail.
            switch (id)
            {
                case "0":
                    CardPlayListener(0);

                    tags[0].GetComponent<ButtonPressScript>().CanClick = false;
                    tags[1].GetComponent<ButtonPressScript>().CanClick = true;
                    tags[2].GetComponent<ButtonPressScript>().CanClick = true;

                    cardTag = CardTag.Equip;
                    CardPlayTagListener();
                    break;
                case "1":
                    CardPlayListener(1);

                    tags[0].GetComponent<ButtonPressScript>().CanClick = true;
                    tags[1].GetComponent<ButtonPressScript>().CanClick = false;
                    tags[2].GetComponent<ButtonPressScript>().CanClick = true;

                    cardTag = CardTag.Fusion;
                    CardStrengthenTagListener();
                    break;
                case "2":
                    if (DataModule.Instance().MySelfDAO.Level < Config.Instance().GetConfigIntValue("AlbumSystemLock"))
					{
                        // The "#" placeholder in the tip is replaced with the unlock level.
                        WindowCommonUI.Instance().TipsScreenCenter(transform, Config.Instance().GetTransateConfig("2040012").Description.Replace("#", Config.Instance().GetConfigIntValue("AlbumSystemLock").ToString()), false);
                        return;

                    }
                    CardPlayListener(2);
                    tags[0].GetComponent<ButtonPressScript>().CanClick = true;
                    tags[1].GetComponent<ButtonPressScript>().CanClick = true;
                    tags[2].GetComponent<ButtonPressScript>().CanClick = false;

                    cardTag = CardTag.Embed;
                    CardEmbedHeroTagListener();
                    break;
            }
            // Shared tail. The new-card badge appears only when the count is above zero and the
            // player has reached the unlock level; a count of 3 below that level shows nothing.
            allCardClip.DisableSpring();
            SetStretchBgWidth(cardTag == CardTag.Embed);
            int allNewCountDecrease = HeroCardModule.Instance().GetNewCardAndStarsCount();
            embedTab.newCardCanEmbedCount((allNewCountDecrease > 0) && !(DataModule.Instance().MySelfDAO.Level < Config.Instance().GetConfigIntValue("AlbumSystemLock")), allNewCountDecrease.ToString());

        }

        private void SwitchItemListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.ITEM);
        }

        /// <summary>
        /// Sorts the card list by level. Coming from the new-time sort resets the direction first;
        /// each click then flips levelSort and the grid's max2Min. Names encode quality, sort
        /// value, a three-digit level and a running order: quality 3, sort 12, level 7 and order
        /// 10003 give "31200710003".
        /// </summary>
        private void LevelSortListener()
        {
            SwitchItemCloseListener();
            allCardClip.ReSetPosition();
            if( !isLevelSort )
            {
                levelSort = false;
                isLevelSort = true;
            }

            PanelLeft.SetSortButtonLightParentLevel();
            // The arrow is chosen from the value before the flip below.
            if (levelSort)
            {
                PanelLeft.SetSortArrow("Common04_Icon_ArrowIncrease");
            }
            else
            {
                PanelLeft.SetSortArrow("Common04_Icon_ArrowDecrease");
            }
            levelSort = !levelSort;
            CardUtilityGrid.GetComponent<UIGrid>().max2Min = levelSort;
            // order starts at 10000, so the suffix keeps five digits for the first 90000 cards and
            // keeps names distinct when quality, sort and level tie.
            int order = 10000;
            foreach (string id in playerCardDict.Keys)
            {
                int Level = DataModule.Instance().MyHeroDAO.GetHeroById(id).Level;
                BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId);

                playerCardDict[id].name = (baseHeroConfig.Quality).ToString() + baseHeroConfig.Sort.ToString() + (Level / 100).ToString() + ((Level % 100) / 10).ToString() + (Level % 10).ToString() + order;

                // The equipped hero's card, present on the strengthen tab, is renamed after the
                // general name so its end position is not lost.
                if (id.Equals(DataModule.Instance().MySelfDAO.HeroId))
                {
                    if (CardUtilityGrid.GetComponent<UIGrid>().max2Min)
                    {
                        playerCardDict[id].name = "zzz";
                    }
                    else
                    {
                        playerCardDict[id].name = "000";
                    }
                }

                ++order;
            }
            updateGrid = true;
            allCardClip.DisableSpring();
            PanelLeft.ReSetCardUtility();
            PanelLeft.cardUtility.ResetSpringPanel();
            allCardClip.ReSet();
            

        }


        /// <summary>
        /// Same flow as LevelSortListener, but cards are named by GetNewSortName of HoldTime, so a
        /// larger HoldTime gives a smaller number text; the equipped hero again gets "zzz" or
        /// "000".
        /// </summary>
        private void NewSortListener()
        {
            SwitchItemCloseListener();
            if( isLevelSort )
            {
                newSort = false;
                isLevelSort = false;
            }
            PanelLeft.SetSortButtonLightParentNew();
            if (newSort)
            {
                PanelLeft.SetSortArrow("Common04_Icon_ArrowIncrease");
            }
            else
            {
                PanelLeft.SetSortArrow("Common04_Icon_ArrowDecrease");
            }
            newSort = !newSort;
            CardUtilityGrid.GetComponent<UIGrid>().max2Min = newSort;
            foreach (string id in playerCardDict.Keys)
            {
                playerCardDict[id].name = GetNewSortName(DataModule.Instance().MyHeroDAO.GetHeroById(id).HoldTime);

                if (id.Equals(DataModule.Instance().MySelfDAO.HeroId))
                {
                    if (CardUtilityGrid.GetComponent<UIGrid>().max2Min)
                    {
                        playerCardDict[id].name = "zzz";
                    }
                    else
                    {
                        playerCardDict[id].name = "000";
                    }
                }
            }
            updateGrid = true;
            allCardClip.DisableSpring();
            PanelLeft.ReSetCardUtility();
            PanelLeft.cardUtility.ResetSpringPanel();
            allCardClip.ReSetPosition();
            allCardClip.ReSet();
            
        }

        /// <summary>
        /// Hides the item panel and slides the equip panels back with an up call, which sets front
        /// so the next card click slides them in again.
        /// </summary>
        private void Tag1CloseListener()
        {
            heroCardTab.SwitchItemPanel.SetActive(false);
            heroCardTab.ResetPropertyNameColor();
            ChangeTweenPosition(tag1Obj, false);
        }

        private void HomeListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.MAIN);
        }

        private void AddCardListener()
        {
            ShopModule.Instance().FunEnter = Enter.HeroCard;
            WindowManagerBeh.Instance().PushWindow(Window.SHOP);
        }

        private void HelpListener()
        {
            help.GetComponent<UIHelpScript>().HelpTagListener("0");
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
        }

        /// <summary>
        /// Every list card sends its clicks here by name. What a click does depends on the active
        /// tab; on the embed tab it does nothing.
        /// </summary>
        private void PlayerCardListener(string id)
        {
            switch (tagStatus)
            {
                case HeroTag.HeroCard:
                    Tag1HeroShow(id);
                    break;
                case HeroTag.HeroStrengthen:
                    Tag2HeroShow(id);
                    break;
            }
        }

        /// <summary>
        /// Keeps exactly one outlined card: the previous one loses its outline and the new one
        /// gains it.
        /// </summary>
        private void HalfCardListener(GameObject newItem)
        {
            CardUtilityGrid.GetComponent<UIGrid>().repositionNow = true;
            if (oldItem == null)
            {
                newItem.GetComponent<PlayerCardHalfScript>().ShowOutLine(true);
            }
            else
            {
                oldItem.GetComponent<PlayerCardHalfScript>().ShowOutLine(false);
                newItem.GetComponent<PlayerCardHalfScript>().ShowOutLine(true);
            }
            oldItem = newItem;
        }

        #region 非强化人物卡片详情
        /// <summary>
        /// Shows the clicked card beside the equipped one. Type -1 cards get an info label and no
        /// equip button; other cards get an equip button that sends ChangeHeroCardListener with
        /// this id, plus the ability comparison against the equipped hero.
        /// </summary>
        private void Tag1HeroShow(string id)
        {
            ChangeTweenPosition(tag1Obj, true);
            heroCardTab.ResetPropertyNameColor();
            oldSelectedId = id;

            HeroDTO heroDTO = DataModule.Instance().MyHeroDAO.GetHeroById(id);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
            // All card sprites come from one base name plus fixed suffixes, the same scheme used
            // by CardPlayTagListener, GetEmbedHeroInfo and ChangeHeroCardRsp.
            string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);
            string bgSprite = spriteName + "BgHalf";
            string outSprite = spriteName + "OutHalf";
            string levelSprite = spriteName + "Level";
            string textSprite = spriteName + "Text";
            string heroName = baseHeroConfig.Name;
            string portrait = baseHeroConfig.Icon + "Half";
            string rank = heroDTO.Level.ToString();
            heroCardTab.ChangeCardPlayer.SetPlayerCardHalf(bgSprite, outSprite, levelSprite, textSprite, heroName, portrait, rank);

            heroCardTab.ChangeCardPlayer.CreateGfx(heroCardTab.ChangeCardPlayer.transform, GetGfxId(baseHeroConfig.Quality, baseHeroConfig.Type), true);

            int type = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId).Type;
            if (type == -1)
            {
                heroCardTab.IsShowCard(false);
                heroCardTab.SetExpLabel(Config.Instance().GetTransateConfig("2010020").Description);
            }
            else
            {
                heroCardTab.IsShowCard(true);
                heroCardTab.SetChangeHeroButton("ChangeHeroCardListener", id, gameObject);
                string usingHeroId = DataModule.Instance().MySelfDAO.HeroId;
                SetChangeCardHeroInfo(usingHeroId, id);
            }

        }

        /// <summary>
        /// Compares abilities by index, not by type: index i counts as shared only if the equipped
        /// hero has an ability at i of the same type. Shared ones get an arrow and colour from
        /// IsChangeHeroHigh; the others get a highlighted name and no arrow. The dice column shows
        /// "+n" only when the dice adds more than zero.
        /// </summary>
        private void SetChangeCardHeroInfo(string useHeroId, string changeHeroId)
        {
            HeroDTO useHero = DataModule.Instance().MyHeroDAO.GetHeroById(useHeroId);
            BaseHeroConfig useHeroConfig = Config.Instance().GetBaseHeroConfig(useHero.ConfigId);

            HeroDTO changeHero = DataModule.Instance().MyHeroDAO.GetHeroById(changeHeroId);
            BaseHeroConfig changeHeroConfig = Config.Instance().GetBaseHeroConfig(changeHero.ConfigId);

            int heroAbilityLen = changeHeroConfig.DisplayAbilityList.Count;

            string[] propertyNameList = new string[heroAbilityLen];
            string[] arrowSpriteList = new string[heroAbilityLen];
            string[] plusNumList = new string[heroAbilityLen];
            string[] propertyChangeList = new string[heroAbilityLen];
            Color[] changeNumberColor = new Color[heroAbilityLen];
			float[] sliderValue = new float[heroAbilityLen];

            for (int i = 0; i < heroAbilityLen; ++i)
            {
                float diceAddProperty = HeroCardModule.Instance().GetDiceSliderValue(changeHeroConfig.DisplayAbilityList[i].Type);
                float heroAddProperty = HeroCardModule.Instance().GetPropertySliderValue(changeHeroConfig.Id, changeHero.Level, i);
                propertyNameList[i] = HeroCardModule.Instance().GetSliderSpriteName(diceAddProperty + heroAddProperty);
                sliderValue[i] = HeroCardModule.Instance().GetSliderValue(diceAddProperty + heroAddProperty);
                plusNumList[i] = changeHeroConfig.DisplayAbilityList[i].Number[changeHero.Level - 1].ToString();
                int diceAdd = GetDiceAddProperty(DataModule.Instance().MySelfDAO.UseDiceId, changeHeroConfig.DisplayAbilityList[i].Type);
                if (diceAdd > 0)
                {
                    propertyChangeList[i] = "+" + diceAdd.ToString();
                }
                else
                {
                    propertyChangeList[i] = string.Empty;
                }

                if (IsHaveCommonAbility(useHeroConfig.DisplayAbilityList, changeHeroConfig.DisplayAbilityList, i))
                {
                    int high = IsChangeHeroHigh(i, useHeroConfig.DisplayAbilityList, changeHeroConfig.DisplayAbilityList, useHero.Level, changeHero.Level);
                    if (high < 0)
                    {
                        arrowSpriteList[i] = "Hero_Icon_Decrease";
                        changeNumberColor[i] = new Color(70.0f / 255.0f, 62.0f / 255.0f, 231.0f / 255.0f, 1.0f);
                    }
                    else if (high > 0)
                    {
                        arrowSpriteList[i] = "Hero_Icon_Increase";
                        changeNumberColor[i] = new Color(229.0f / 255.0f, 62.0f / 255.0f, 231.0f / 255.0f, 1.0f);
                    }
                    else
                    {
                        arrowSpriteList[i] = string.Empty;
                        changeNumberColor[i] = new Color(45.0f / 255.0f, 73.0f / 255.0f, 86.0f / 255.0f, 1.0f);
                    }
                }
                else
                {
                    heroCardTab.SetNameColor(i, new Color(255.0f / 255.0f, 197.0f / 255.0f, 238.0f / 255.0f, 1.0f));
                    arrowSpriteList[i] = string.Empty;
                    changeNumberColor[i] = new Color(45.0f / 255.0f, 73.0f / 255.0f, 86.0f / 255.0f, 1.0f);
                }
                // The setter receives the whole arrays on every pass, so the call after the last
                // index carries every filled entry.
                heroCardTab.SetChangeProperty(propertyNameList, sliderValue, arrowSpriteList, plusNumList, changeNumberColor, propertyChangeList);
            }
        }

        /// <summary>
        /// False when the equipped hero has fewer than idx+1 abilities, for example idx 3 with
        /// three abilities; otherwise it compares the types at the same index.
        /// </summary>
        private bool IsHaveCommonAbility( List<HeroDisplayAbilitySubConfig> useHeroAbilityList, List<HeroDisplayAbilitySubConfig> changeHeroAbilityList, int idx)
        {
            if (useHeroAbilityList.Count < idx + 1)
            {
                return false;
            }

            if (useHeroAbilityList[idx].Type.Equals(changeHeroAbilityList[idx].Type))
            {
                return true;
            }

            return false;
        }

        //1 changehero > usehero
        //0 equal
        //-1 less
        private int IsChangeHeroHigh(int idx, List<HeroDisplayAbilitySubConfig> useHeroAbilityList, List<HeroDisplayAbilitySubConfig> changeHeroAbilityList, int useHeroLevel, int changeHeroLevel )
        {
            // Each side is read at its own level, index level-1. An equipped hero at level 3 with
            // 20 against a candidate at level 5 with 25 returns 1.
            if (useHeroAbilityList[idx].Number[useHeroLevel - 1] < changeHeroAbilityList[idx].Number[changeHeroLevel - 1])
            {
                return 1;
            }
            else if (useHeroAbilityList[idx].Number[useHeroLevel - 1] == changeHeroAbilityList[idx].Number[changeHeroLevel - 1])
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Values other than -1, 0 and 1 leave the arrow and colour unchanged; the name label is
        /// tinted whenever property is given.
        /// </summary>
        private void SetChangeHeroInfoColor(int high, UISprite arrow, UILabel infoNumber, GameObject property)
        {
            if (property != null)
            {
                property.transform.Find("PorpertyNameLabel").GetComponent<UILabel>().color = new Color(255.0f / 255.0f, 197.0f / 255.0f, 238.0f / 255.0f, 1.0f);
            }
            
            switch (high)
            {
                case -1:
                    {
                        arrow.spriteName = "Hero_Icon_Decrease";
                        infoNumber.color = new Color(70.0f / 255.0f, 62.0f / 255.0f, 231.0f / 255.0f, 1.0f);
                    }
                    break;
                case 0:
                    {
                        arrow.spriteName = string.Empty;
                        infoNumber.color = new Color(45.0f / 255.0f, 73.0f / 255.0f, 86.0f / 255.0f, 1.0f);
                    }
                    break;
                case 1:
                    {
                        arrow.spriteName = "Hero_Icon_Increase";
                        infoNumber.color = new Color(229.0f / 255.0f, 62.0f / 255.0f, 231.0f / 255.0f, 1.0f);
                    }
                    break;

            }
        }


        /// <summary>
        /// Returns the first dice ability of the given type at the dice's level (index level-1), or
        /// 0 when the dice has none.
        /// </summary>
        private int GetDiceAddProperty(string useDiceId, string type)
        {
            DiceDTO diceDTO = DataModule.Instance().MyDiceDAO.GetDice(useDiceId);
            BaseDiceConfig diceConfig = Config.Instance().GetBaseDiceConfig(diceDTO.ConfigId);
            foreach (DiceAbilitySubConfig ability in diceConfig.AbilityList)
            {
                if (ability.Type.Equals(type))
                {
                    return ability.Number[diceDTO.Level - 1];
                }
            }

            return 0;
        }

        #endregion


        //================================卡牌穿戴函数集===============================
        private void CardPlayTagListener()
        {
            // Equip-tab setup. The in-use marker is moved back under the window and hidden each
            // time, even if the tab is already active; the rest runs only on a real switch,
            // filling the equipped hero's card and details and then calling Tag1Ori.
            cardInUse.transform.parent = transform;
            cardInUse.SetActive(false);
            SwitchItemCloseListener();
			TipsTextSureCancleNoTitleAlertClose();
            if (tagStatus != HeroTag.HeroCard)
            {
                allCardClip.ReSetPosition();
                WindowCommonUI.Instance().ManageCommonDragCamera(Window.HERO, true);
                tagStatus = HeroTag.HeroCard;
                heroCardTab.ResetPropertyNameColor();
                TipsStatus();
                ThreeFuncStatus();
                first = true;
                front = true;
                string usingHeroId = DataModule.Instance().MySelfDAO.HeroId;
                HeroDTO heroDTO = DataModule.Instance().MyHeroDAO.GetHeroById(usingHeroId);
                BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
                string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);
                string bgSprite = spriteName + "BgHalf";
                string outSprite = spriteName + "OutHalf";
                string levelSprite = spriteName + "Level";
                string textSprite = spriteName + "Text";
                string heroName = baseHeroConfig.Name;
                string portrait = baseHeroConfig.Icon + "Half";
                string rank = heroDTO.Level.ToString();
                heroCardTab.Tag1PlayerCard.SetPlayerCardHalf(bgSprite, outSprite, levelSprite, textSprite, heroName, portrait, rank);


                heroCardTab.Tag1PlayerCard.CreateGfx(heroCardTab.Tag1PlayerCard.transform, GetGfxId(baseHeroConfig.Quality, baseHeroConfig.Type), true);

                SetHeroDetailInfo(usingHeroId, true);
                heroCardTab.SetEquipLabel(Config.Instance().GetTransateConfig("2010015").Description);

                Tag1Ori();
            }
        }

        /// <summary>
        /// Restores the configured tween endpoints, removes the equipped hero's card from the list
        /// (CreateUseHero adds it back on the strengthen tab), and gives the strengthen tab the
        /// names of seven fixed ability ids in order.
        /// </summary>
        private void Tag1Ori()
        {
            PanelLeft.ReSetCardUtility();
            heroCardTab.SetTag1PlayerCardFromTo(tag1PlayerCardFrom, tag1PlayerCardTo);
            heroCardTab.SetPlayerPropertyPanelFromTo(playerPropertyPanelFrom, playerPropertyPanelTo);
            heroCardTab.SetChangeCardPlayerFromTo(changeCardPanelFrom, changeCardPanelTo);

            if (playerCardDict.ContainsKey(DataModule.Instance().MySelfDAO.HeroId))
            {
                GameObject.Destroy(playerCardDict[DataModule.Instance().MySelfDAO.HeroId]);
                playerCardDict.Remove(DataModule.Instance().MySelfDAO.HeroId);
                updateGrid = true;
            }

            string[] propertyList = new string[7];
            propertyList[0] = Config.Instance().GetAbilityConfig("1001").AbilityName;
            propertyList[1] = Config.Instance().GetAbilityConfig("1002").AbilityName;
            propertyList[2] = Config.Instance().GetAbilityConfig("1003").AbilityName;
            propertyList[3] = Config.Instance().GetAbilityConfig("1004").AbilityName;
            propertyList[4] = Config.Instance().GetAbilityConfig("1005").AbilityName;
            propertyList[5] = Config.Instance().GetAbilityConfig("1006").AbilityName;
            propertyList[6] = Config.Instance().GetAbilityConfig("1007").AbilityName;

            strengthenTab.SetCardPropName(propertyList);


        }

        /// <summary>
        /// The selected tab gets depth 6, white colour and its marker child; the others get grey
        /// 192/255 and lower depths, so idx 1 gives depths 0, 6 and -1. An idx outside 0 to 2
        /// leaves all depths at 0 and none marked. depthList has three entries, so tags can hold at
        /// most three.
        /// </summary>
        private void CardPlayListener(int idx)
        {
            int[] depthList = new int[3];
            switch (idx)
            {
                case 0:
                    depthList[0] = 6;
                    depthList[1] = 1;
                    depthList[2] = -1;
                    break;
                case 1:
                    depthList[0] = 0;
                    depthList[1] = 6;
                    depthList[2] = -1;
                    break;
                case 2:
                    depthList[0] = 0;
                    depthList[1] = 1;
                    depthList[2] = 6;
                    break;
            }

            for (int i = 0; i < tags.Length; ++i)
            {
                if (idx == i)
                {
                    tags[i].transform.Find("Background").GetComponent<UISprite>().color = new Color(1, 1, 1);
                    tags[i].transform.Find("Background").GetComponent<UISprite>().spriteName = tags[i].name + "Light";
                    tags[i].transform.Find("Background").GetComponent<UISprite>().depth = depthList[i];
                    tags[i].transform.Find("Sprite").gameObject.SetActive(true);
                }
                else
                {
                    tags[i].transform.Find("Background").GetComponent<UISprite>().color = new Color(192.0f / 255.0f, 192.0f / 255.0f, 192.0f / 255.0f);
                    tags[i].transform.Find("Background").GetComponent<UISprite>().spriteName = tags[i].name + "Light";
                    tags[i].transform.Find("Background").GetComponent<UISprite>().depth = depthList[i];
                    tags[i].transform.Find("Sprite").gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Shows owned cards over the HeroCardMaxSize limit, for example "37/100".
        /// </summary>
        private void SetCardNum()
        {
            PanelLeft.SetCardNumLabel(DataModule.Instance().MyHeroDAO.HeroDTOList.Count.ToString() + "/" + Config.Instance().GetConfigIntValue("HeroCardMaxSize"));

        }

        /// <summary>
        /// Slots "1" to "4" move the arrow down the item panel and return that slot's text; any
        /// other value leaves the arrow alone and returns an empty string.
        /// </summary>
        private string SetArrowPos(string pos)
        {
            switch (pos)
            {
                case "1":
                    heroCardTab.SwitchItemPanel.transform.Find("arrow").localPosition = new Vector3(-235, 104, 0);
                    return Config.Instance().GetTransateConfig("2010007").Description;

                case "2":
                    heroCardTab.SwitchItemPanel.transform.Find("arrow").localPosition = new Vector3(-235, 32, 0);
                    return Config.Instance().GetTransateConfig("2010008").Description;

                case "3":
                    heroCardTab.SwitchItemPanel.transform.Find("arrow").localPosition = new Vector3(-235, -38, 0);
                    return Config.Instance().GetTransateConfig("2010009").Description;

                case "4":
                    heroCardTab.SwitchItemPanel.transform.Find("arrow").localPosition = new Vector3(-235, -105, 0);
                    return Config.Instance().GetTransateConfig("2010010").Description;
                    
                default:
                    return string.Empty;
            }
        }



        /// <summary>
        /// Fills one item cell from its config and level and hides its select, status and new
        /// markers; the cell must have children with these names.
        /// </summary>
        private void SetItem(GameObject itemGO, string itemConfigId, string itemId, bool flag)
        {
            BaseItemConfig itemConfig = Config.Instance().GetBaseItemConfig(itemConfigId);
            itemGO.transform.Find("Item").GetComponent<UISprite>().spriteName = itemConfig.Icon;
            itemGO.transform.Find("Quality").GetComponent<UISprite>().spriteName =  UIZillionaireCommon.GetItemQualitySprite( Config.Instance().GetBaseItemConfig(itemConfigId).Quality   );
            itemGO.transform.Find("Bg").GetComponent<UISprite>().spriteName =  UIZillionaireCommon.GetItemBgSprite( Config.Instance().GetBaseItemConfig(itemConfigId).Quality   );
            itemGO.transform.Find("Level").GetComponent<UILabel>().text = DataModule.Instance().MyItemDAO.GetItem(itemId).Level.ToString();
            itemGO.transform.Find("Select").gameObject.SetActive(false);
            itemGO.transform.Find("Status").gameObject.SetActive(false);
            itemGO.transform.Find("IsNew").gameObject.SetActive(false);

        }

        /// <summary>
        /// Creates a list card only for ids not yet in playerCardDict, so repeated calls for one
        /// hero do nothing. The first name is the config sort value, which the sort listeners later
        /// replace.
        /// </summary>
        private void CreatePlayerCard(HeroDTO hero, UIDraggableCamera draggableCamera)
        {
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(hero.ConfigId);
            if (!playerCardDict.ContainsKey(hero.Id))
            {
                GameObject GO = UICommon.CreatePrefab(CardUtilityGrid.transform, cardItem, baseHeroConfig.Sort.ToString(), hero.Id, "PlayerCardListener", gameObject);
                GO.GetComponent<UIButtonMessage>().target = gameObject;
                GO.GetComponent<UIDragCamera>().draggableCamera = draggableCamera;
                UIZillionaireCommon.SetHalfHeroCard(GO, hero.ConfigId, hero.Level.ToString());
                playerCardDict.Add(hero.Id, GO);
                updateGrid = true;
            }
        }


        /// <summary>
        /// Reverses the order of hold times as numbers: HoldTime 5 gives "9223372036854775802", and
        /// HoldTime 6 gives one less.
        /// </summary>
        private string GetNewSortName(long newCardName)
        {
            long maxValue = long.MaxValue;

            return (maxValue - newCardName).ToString();
        }

        /// <summary>
        /// Like SetStrengthenProperty, but also fills a dice column: for each hero ability, the
        /// matching dice ability's value at the dice level becomes "+n". With no match the entry
        /// stays null, and with several matches the last one wins.
        /// </summary>
        private void SetHeroDetailInfo( string id, bool diceAdd )
        {
            BaseHeroConfig heroConfig = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId);
            DiceDTO diceConfig = DataModule.Instance().MyDiceDAO.GetDice(DataModule.Instance().MySelfDAO.UseDiceId);
            BaseDiceConfig dice = Config.Instance().GetBaseDiceConfig(diceConfig.ConfigId);
            int heroLevel = DataModule.Instance().MyHeroDAO.GetHeroById(id).Level;
            heroCardTab.SetCurrentLevel(Config.Instance().GetTransateConfig("2010016").Description + "  " + heroLevel.ToString() + "/" + heroConfig.GrowLevel.ToString());
            heroCardTab.SetMaxLevel(heroLevel == heroConfig.GrowLevel);

            int heroAbilityLen = heroConfig.DisplayAbilityList.Count;

            string[] propertyNameList = new string[heroAbilityLen];
            string[] spriteNameList = new string[heroAbilityLen];
            string[] plusNumList = new string[heroAbilityLen];
            string[] plusDiceNumList = new string[heroAbilityLen];
            float[] sliderValue = new float[heroAbilityLen];

            for (int i = 0; i < heroConfig.DisplayAbilityList.Count; ++i)
            {
                float diceAddProperty = HeroCardModule.Instance().GetDiceSliderValue(heroConfig.DisplayAbilityList[i].Type);
                float heroAddProperty = HeroCardModule.Instance().GetPropertySliderValue(heroConfig.Id, heroLevel, i);
                spriteNameList[i] = HeroCardModule.Instance().GetSliderSpriteName(diceAddProperty + heroAddProperty);
                sliderValue[i] = HeroCardModule.Instance().GetSliderValue(diceAddProperty + heroAddProperty);
                plusNumList[i] = heroConfig.DisplayAbilityList[i].Number[heroLevel - 1].ToString();
                propertyNameList[i] = Config.Instance().GetAbilityConfig(heroConfig.DisplayAbilityList[i].Type).AbilityName;

                for (int j = 0; j < dice.AbilityList.Count; j++)
                {
                    if (heroConfig.DisplayAbilityList[i].Type.Equals(dice.AbilityList[j].Type))
                    {
                        plusDiceNumList[i] = "+" + dice.AbilityList[j].Number[diceConfig.Level - 1].ToString();
                    }


                }

            }
            heroCardTab.SetHeroProperty(propertyNameList, spriteNameList, sliderValue, plusNumList, plusDiceNumList);
        }

        /// <summary>
        /// Slides panels with the front/first state. The first down call plays the tweens as
        /// configured; further down calls do nothing until an up call swaps from and to and plays
        /// back. The next down call swaps again, restoring the forward direction, so repeated card
        /// clicks never replay the slide.
        /// </summary>
        private void ChangeTweenPosition(GameObject[] operateGO, bool down)
        {
            if (down && front)
            {
                for (int i = 0; i < operateGO.Length; ++i)
                {
                    if (!first)
                    {
                        Vector3 temp = operateGO[i].GetComponent<TweenPosition>().from;
                        operateGO[i].GetComponent<TweenPosition>().from = operateGO[i].GetComponent<TweenPosition>().to;
                        operateGO[i].GetComponent<TweenPosition>().to = temp;
                    }
                    UICommon.SetTween(operateGO[i], TweenType.Position);
                }
                first = false;
                front = false;
            }
            else
                if (!down)
                {
                    for (int i = 0; i < operateGO.Length; ++i)
                    {
                        Vector3 temp = operateGO[i].GetComponent<TweenPosition>().from;
                        operateGO[i].GetComponent<TweenPosition>().from = operateGO[i].GetComponent<TweenPosition>().to;
                        operateGO[i].GetComponent<TweenPosition>().to = temp;
                        UICommon.SetTween(operateGO[i], TweenType.Position);
                    }
                    front = true;
                }
        }


        /// <summary>
        /// Shows the centre tip for the tab just entered; the embed tab sets its own tip in
        /// CardEmbedHeroTagListener.
        /// </summary>
        private void TipsStatus()
        {
            switch (tagStatus)
            {
                case HeroTag.HeroStrengthen:
                    WindowCommonUI.Instance().TipsScreenCenter(transform, Config.Instance().GetTransateConfig("2020018").Description, false);
                    break;
                case HeroTag.HeroCard:
                    WindowCommonUI.Instance().TipsScreenCenter(transform, Config.Instance().GetTransateConfig("2010001").Description, false);
                    break;
                case HeroTag.HeroEmbed:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Exactly one tab object is active, matching tagStatus, and the left panel is hidden only
        /// on the embed tab.
        /// </summary>
        private void ThreeFuncStatus()
        {
            strengthenTab.gameObject.SetActive(tagStatus == HeroTag.HeroStrengthen);
            heroCardTab.gameObject.SetActive(tagStatus == HeroTag.HeroCard);
            embedTab.gameObject.SetActive(tagStatus == HeroTag.HeroEmbed);

            embedTab.SetPanelLeftActive(!(tagStatus == HeroTag.HeroEmbed));
        }

        //================================卡牌镶嵌函数集===============================
        private void CardEmbedHeroTagListener()
        {
            // Embed-tab setup, on a real switch only. It turns off the common drag camera,
            // replaces the centre tip, shows only the embed tab, opens quality C through Tag3Ori
            // and asks the main module for the current rank.
            if (tagStatus != HeroTag.HeroEmbed)
            {
                WindowCommonUI.Instance().ManageCommonDragCamera(Window.HERO, false);
                tagStatus = HeroTag.HeroEmbed;
                WindowCommonUI.Instance().TipsScreenCenterClose();
                WindowCommonUI.Instance().TipsScreenCenter(transform, "[FFFF99]收集册中获得的属性加成对所有人物卡片生效", false);
                ThreeFuncStatus();
                Tag3Ori();
                zillionaire.module.main.MainModule.Instance().GetCurrentRankReq();
            }
        }

        private void Tag3Ori()
        {
            // Prepares the module's per-quality embed lists before QulityChoiceListener reads
            // them, then opens quality C.
            HeroCardModule.Instance().InitQualityEmbedHeroList();
            embedTab.SetEmbedTipsInfo(Config.Instance().GetTransateConfig("2040001").Description);
            QulityChoiceListener("C");
        }

        /// <summary>
        /// Per-quality badges use the sum of new embeddable cards and newly done tasks at the same
        /// index, so newDoneTaskList needs at least as many entries as newCanEmbedCard. The total
        /// adds both whole lists: [1,0] and [0,2] give badges 1 and 2 and a total of 3.
        /// </summary>
        private void SetNewCardCount()
        {
            List<int> newCanEmbedCard = HeroCardModule.Instance().NewCanEmbedCard;
            List<int> newDoneTaskList = HeroCardModule.Instance().GetNewDoneTaskList();
            int allNewCount = 0;
            for (int i = 0; i < newCanEmbedCard.Count; ++i)
            {
                embedTab.SetNewCardPerQuality((newDoneTaskList[i] + newCanEmbedCard[i] > 0), (newDoneTaskList[i] + newCanEmbedCard[i]).ToString(), i);
                allNewCount += newCanEmbedCard[i];
            }
            for (int i = 0; i < newDoneTaskList.Count; ++i)
            {
                allNewCount += newDoneTaskList[i];
            }
            embedTab.newCardCanEmbedCount((allNewCount > 0), allNewCount.ToString());
        }

        /// <summary>
        /// Builds or refreshes the pages for one quality. Pages are keyed "1", "2", ... and reused
        /// when present; each page shows up to eight album entries from GetQualityConfigListByPage,
        /// classified with the three lists. The page count comes from the total size of the three
        /// lists.
        /// </summary>
        private void CreateQualityHero(List<string> embedHeroList, List<string> notEmbedHeroList, List<string> notHaveHeroList, ref Dictionary<string, GameObject> qualityDict, int quality, Transform parent)
        {
            List<int> pageCount = GetPageCount(embedHeroList.Count + notEmbedHeroList.Count + notHaveHeroList.Count);
            embedTab.SetPgaeListCount(pageCount[0]);
            embedTab.SetCurrentPage(0);
            for (int i = 0; i < pageCount[0]; ++i)
            {
                EmbedHeroItem embedHeroItem = null;
                if (!qualityDict.ContainsKey((i + 1).ToString()))
                {
                    // New page objects are named from the zero-based index, while the dictionary
                    // key and SetPageIdx use the one-based number.
                    GameObject GO = UICommon.CreatePrefabOri(parent, embedTab.embedPrefab, i.ToString());
                    qualityDict.Add((i + 1).ToString(), GO);
                    embedHeroItem = GO.GetComponent<EmbedHeroItem>();
                }
                else
                {
                    embedHeroItem = qualityDict[(i + 1).ToString()].GetComponent<EmbedHeroItem>();
                }
                embedHeroItem.SetPageIdx((i + 1).ToString());
                List<string> pageConfigList = DataModule.Instance().MyTaskDAO.GetQualityConfigListByPage(quality, i + 1, 8);
                embedHeroItem.SetAllHeroIdList(pageConfigList);

                List<string> embedIdList = new List<string>();
                List<string> cardBgList = new List<string>();
                List<string> cardOutList = new List<string>();
                List<string> cardQualityList = new List<string>();
                List<string> cardLevelSpriteList = new List<string>();
                List<string> cardNameList = new List<string>();
                List<string> cardLevelList = new List<string>();
                List<int> cardStarCount = new List<int>();
                List<int> cardStarDone = new List<int>();
                List<string> cardPropertyList = new List<string>();
                List<string> cardPortraitList = new List<string>();
                List<string> cardStarBg = new List<string>();
                List<EmbedHero> isEmbedHero = new List<EmbedHero>();
                List<int> canStarTaskCount = new List<int>();
                List<int> cardType = new List<int>();
                GetEmbedHeroInfo(pageConfigList, embedHeroList, notEmbedHeroList, notHaveHeroList, ref embedIdList, ref cardBgList, ref cardOutList, ref cardQualityList, ref cardLevelSpriteList, ref cardNameList, ref cardLevelList, ref cardStarCount, ref cardStarDone, ref cardPropertyList, ref cardPortraitList, ref cardStarBg, ref isEmbedHero, ref canStarTaskCount, ref cardType);
                embedHeroItem.SetEmbedHeroCardBgList(embedIdList, cardBgList, cardOutList, cardQualityList, cardLevelSpriteList, cardNameList, cardLevelList, cardStarCount, cardStarDone, cardPropertyList, cardPortraitList, cardStarBg, isEmbedHero, gameObject, canStarTaskCount, cardType);
            }
        }

        /// <summary>
        /// Appends one entry per album id to every output list, so all lists stay parallel and
        /// index i describes the same card in each. The property text is the reward name plus the
        /// embed reward and the star reward added together.
        /// </summary>
        private void GetEmbedHeroInfo(List<string> allAlbumConfigList, List<string> embedHeroList, List<string> notEmbedHeroList, List<string> notHaveHeroList, ref List<string> embedIdList, ref List<string> cardBgList, ref List<string> cardOutList, ref List<string> cardQualityList, ref List<string> cardLevelSpriteList, ref List<string> cardNameList, ref List<string> cardLevelList, ref List<int> cardStarCount, ref List<int> cardStarDone, ref List<string> cardPropertyList, ref List<string> cardPortraitList, ref List<string> cardStarBg, ref List<EmbedHero> isEmbedHero, ref List<int> canStarTaskCount, ref List<int> cardType)
        {
            for (int i = 0; i < allAlbumConfigList.Count; ++i)
            {
                string albumId = allAlbumConfigList[i];
                embedIdList.Add(allAlbumConfigList[i]);
                BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(Config.Instance().GetAlbumConfig(albumId).HeroId);
                string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);
                cardBgList.Add(spriteName + "BgHalf");
                cardOutList.Add(spriteName + "OutHalf");
                cardQualityList.Add(spriteName + "Text");
                cardLevelSpriteList.Add(spriteName + "Level");
                cardNameList.Add(baseHeroConfig.Name);
                cardLevelList.Add(spriteName);
                cardStarBg.Add(GetStarBg(spriteName) + "IconTips");
                cardType.Add(baseHeroConfig.Type);
                List<int> stars = HeroCardModule.Instance().GetStarsCount(albumId);
                cardStarCount.Add(stars[0]);
                cardStarDone.Add(stars[1]);
                cardPropertyList.Add(HeroCardModule.Instance().GetEmbedRewardPropertyName(allAlbumConfigList[i]) + "+" + (HeroCardModule.Instance().GetEmbedRewardProperty(allAlbumConfigList[i]) + HeroCardModule.Instance().GetHaveStarRewardProperty(allAlbumConfigList[i])).ToString());
                cardPortraitList.Add(baseHeroConfig.Icon + "Half");
                canStarTaskCount.Add(HeroCardModule.Instance().CanStarTaskCount(albumId));

                // Embedded wins over not-embedded, which wins over not-owned. An id in none of the
                // lists is shown as not owned and logged.
                if (embedHeroList.Contains(albumId))
                {
                    isEmbedHero.Add(EmbedHero.Embed);
                }
                else if (notEmbedHeroList.Contains(albumId))
                {
                    isEmbedHero.Add(EmbedHero.UnEmbed);
                }
                else if (notHaveHeroList.Contains(albumId))
                {
                    isEmbedHero.Add(EmbedHero.NotHave);
                }
                else
                {
                    isEmbedHero.Add(EmbedHero.NotHave);
                    LogModule.Log("ConfigID: " + albumId + " not exist");
                }
            }
        }

        /// <summary>
        /// Maps the sprite base "AP" to "APlus" for the star background; any other base is used
        /// unchanged.
        /// </summary>
        private string GetStarBg(string qualityStr)
        {
            switch (qualityStr)
            {
                case "AP":
                    return "APlus";
                default:
                    return qualityStr;
            }
        }

        /// <summary>
        /// Returns [cardCount / 8 + 1, cardCount % 8]: 20 cards give [3, 4], 16 give [3, 0] and 0
        /// give [1, 0]. Only the first entry is read by CreateQualityHero.
        /// </summary>
        private List<int> GetPageCount(int cardCount)
        {
            List<int> pageCount = new List<int>();
            pageCount.Add(cardCount / 8 + 1);
            pageCount.Add(cardCount % 8);
            return pageCount;
        }

        /// <summary>
        /// Server result of an embed. The used hero card leaves the list, the album slot at [page,
        /// slot] from GetEmbedHeroPos switches to embedded with its effect, the success animation
        /// plays on it and the card count updates. If the entry already has stars, PlayStar shows
        /// them after 3.5 s.
        /// </summary>
        public void EmbedHeroRsp(string configId, string heroId)
        {
            if (playerCardDict.ContainsKey(heroId))
            {
                GameObject.Destroy(playerCardDict[heroId]);
                playerCardDict.Remove(heroId);
                updateGrid = true;
            }

            List<int> embedPos = HeroCardModule.Instance().GetEmbedHeroPos(configId, 8);
            EmbedHeroItem embedHeroItem = qualityHeroDict[embedPos[0].ToString()].GetComponent<EmbedHeroItem>();
            embedHeroItem.SetEmbedHeroInfo(embedPos[1]);
            List<int> stars = HeroCardModule.Instance().GetStarsCount(configId);
            // Stored in fields because PlayStar reads the star counts when it resumes.
            heroPos = embedPos;
            starsCount = stars;
            embedTab.embedNotEmbedScript.SetConfirmEmbedPanelActive(false);

            if (stars[0] > 0)
            {
                StartCoroutine("PlayStar", configId);
            }

            embedHeroItem.SetAllWidgetAtals(false, embedPos[1]);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(Config.Instance().GetAlbumConfig(configId).HeroId);
            string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);
            // Type -1 cards pass true for their effect, matching the separate handling of that
            // type elsewhere.
            if (baseHeroConfig.Type != -1)
            {
                embedHeroItem.CreateGfx(embedPos[1], spriteName, false);
            }
            else
            {
                embedHeroItem.CreateGfx(embedPos[1], spriteName, true);
            }
            embedTab.PlayEmbedSuccessAnim(embedPos[1], embedHeroItem.embedHeroDict[embedPos[1]].GetComponent<EmbedOneHeroScript>().uvParent.transform);
            SetCardNum();
        }

        /// <summary>
        /// Waits for the embed animation, lights the stars using starsCount stored by EmbedHeroRsp,
        /// and after one more second rebuilds the current quality's pages.
        /// </summary>
        IEnumerator PlayStar(string configId)
        {
            yield return new WaitForSeconds(3.5f);
            List<int> heroPos = HeroCardModule.Instance().GetEmbedHeroPos(configId, 8);
            EmbedHeroItem embedHeroItem = qualityHeroDict[heroPos[0].ToString()].GetComponent<EmbedHeroItem>();
            qualityHeroDict[heroPos[0].ToString()].GetComponent<EmbedHeroItem>().SetStarActive(true, heroPos[1], true);
            qualityHeroDict[heroPos[0].ToString()].GetComponent<EmbedHeroItem>().SetStar(heroPos[1], starsCount[0], starsCount[1], true, 0);
            yield return new WaitForSeconds(1f);
            QulityChoiceListener(HeroCardModule.Instance().CurQuality);
        }

        /// <summary>
        /// After five seconds, shows the can-star animation on the card's slot only if at least one
        /// star task can be completed.
        /// </summary>
        IEnumerator PlayCanStarAnim(string configId)
        {
            yield return new WaitForSeconds(5f);
            List<int> heroPos = HeroCardModule.Instance().GetEmbedHeroPos(configId, 8);
            EmbedHeroItem embedHeroItem = qualityHeroDict[heroPos[0].ToString()].GetComponent<EmbedHeroItem>();
            List<int> tmpStarsCount = HeroCardModule.Instance().GetStarsCount(configId);
            int canStarTaskCount = HeroCardModule.Instance().CanStarTaskCount(configId);
            if (canStarTaskCount > 0)
            {
                embedHeroItem.SetCardCanStarAnim(heroPos[1], tmpStarsCount[0], tmpStarsCount[1], "Booklet_Icon_StarLight", "Booklet_Icon_StarDark", false, canStarTaskCount);
            }
        }

        /// <summary>
        /// Server result of starring: it updates the slot's stars and property text, animates from
        /// the count saved in origionStarCount, updates the star reward label and rebuilds the
        /// current quality.
        /// </summary>
        public void StarHeroRsp(string starAlbumId, List<string> canStarTaskList)
        {
            List<int> embedPos = HeroCardModule.Instance().GetEmbedHeroPos(starAlbumId, 8);
            List<int> stars = HeroCardModule.Instance().GetStarsCount(starAlbumId);
            EmbedHeroItem embedHeroItem = qualityHeroDict[embedPos[0].ToString()].GetComponent<EmbedHeroItem>();
            embedHeroItem.SetStar(embedPos[1], stars[0], stars[1], false, 0);
            List<int> starTaskPos = HeroCardModule.Instance().getStarTaskPos(starAlbumId, canStarTaskList);
            embedTab.embedHaveScript.PlayStarAnim(origionStarCount, starTaskPos, canStarTaskList);
            embedHeroItem.SetCardProperty(embedPos[1], HeroCardModule.Instance().GetEmbedRewardPropertyName(starAlbumId) + "+" + (HeroCardModule.Instance().GetEmbedRewardProperty(starAlbumId) + HeroCardModule.Instance().GetHaveStarRewardProperty(starAlbumId)).ToString());
            embedTab.embedHaveScript.SetRewardStarLabel(HeroCardModule.Instance().GetEmbedRewardPropertyName(starAlbumId) + "+" + HeroCardModule.Instance().GetHaveStarRewardProperty(starAlbumId).ToString());
            QulityChoiceListener(HeroCardModule.Instance().CurQuality);
        }

        public void StarHeroFailRsp()
        {
            WindowCommonUI.Instance().TipsFailCenterAlert(transform, Config.Instance().GetTransateConfig("2040005").Description, false);
        }

        /// <summary>
        /// Opens one quality: "C", "B", "A", "A+" and "S" map to data quality 1 to 5 and button
        /// index 0 to 4. The selected page dictionary becomes qualityHeroDict, pages are rebuilt,
        /// and that quality's new-card and new-task marks are cleared before SetNewCardCount
        /// recomputes the badges.
        /// </summary>
        private void QulityChoiceListener(string id)
        {
            HeroCardModule.Instance().CurQuality = id;
            List<string> buttonSpriteList = new List<string>();
            buttonSpriteList.Add("CButtonDark");
            buttonSpriteList.Add("BButtonDark");
            buttonSpriteList.Add("AButtonDark");
            buttonSpriteList.Add("APlusButtonDark");
            buttonSpriteList.Add("SButtonDark");
            // All quality parents are closed first, so only the chosen one is active afterwards.
            embedTab.CloseAllParent();
            switch (id)
            {
                case "C":
                    {
                        buttonSpriteList[0] = "CButtonLight";
                        qualityHeroDict = qualityCHeroDict;
                        List<string> embedList = DataModule.Instance().MyTaskDAO.GetAlbumQualityConfigId(1);
                        List<string> notEmbedList = DataModule.Instance().MyHeroDAO.GetNotEmbedHeroEmbedIdByQuality(1, embedList);
                        List<string> notHaveList = DataModule.Instance().MyHeroDAO.GetNotHaveHeroByQuality(1, HeroCardModule.Instance().QualityCEmbedHeroList);
                        embedTab.embedCParent.gameObject.SetActive(true);
                        CreateQualityHero(embedList, notEmbedList, notHaveList, ref qualityCHeroDict, 1, embedTab.embedCParent);
                        embedTab.SetNewCardPerQuality(false, string.Empty, 0);
                        HeroCardModule.Instance().RemoveNewCanEmbedCard(1);
                        HeroCardModule.Instance().RemoveNewDoneTaskList(1);
                        embedTab.embedCParent.GetComponent<DragPageParent>().DragDone();
                    }
                    break;
                case "B":
                    {
                        buttonSpriteList[1] = "BButtonLight";
                        qualityHeroDict = qualityBHeroDict;
                        List<string> embedList = DataModule.Instance().MyTaskDAO.GetAlbumQualityConfigId(2);
                        List<string> notEmbedList = DataModule.Instance().MyHeroDAO.GetNotEmbedHeroEmbedIdByQuality(2, embedList);
                        List<string> notHaveList = DataModule.Instance().MyHeroDAO.GetNotHaveHeroByQuality(2, HeroCardModule.Instance().QualityBEmbedHeroList);
                        embedTab.embedBParent.gameObject.SetActive(true);
                        CreateQualityHero(embedList, notEmbedList, notHaveList, ref qualityBHeroDict, 2, embedTab.embedBParent);
                        embedTab.SetNewCardPerQuality(false, string.Empty, 1);
                        HeroCardModule.Instance().RemoveNewCanEmbedCard(2);
                        HeroCardModule.Instance().RemoveNewDoneTaskList(2);
                        embedTab.embedBParent.GetComponent<DragPageParent>().DragDone();
                    }
                    break;
                case "A":
                    {
                        buttonSpriteList[2] = "AButtonLight";
                        qualityHeroDict = qualityAHeroDict;
                        List<string> embedList = DataModule.Instance().MyTaskDAO.GetAlbumQualityConfigId(3);
                        List<string> notEmbedList = DataModule.Instance().MyHeroDAO.GetNotEmbedHeroEmbedIdByQuality(3, embedList);
                        List<string> notHaveList = DataModule.Instance().MyHeroDAO.GetNotHaveHeroByQuality(3, HeroCardModule.Instance().QualityAEmbedHeroList);
                        embedTab.embedAParent.gameObject.SetActive(true);
                        CreateQualityHero(embedList, notEmbedList, notHaveList, ref qualityAHeroDict, 3, embedTab.embedAParent);
                        embedTab.SetNewCardPerQuality(false, string.Empty, 2);
                        HeroCardModule.Instance().RemoveNewCanEmbedCard(3);
                        HeroCardModule.Instance().RemoveNewDoneTaskList(3);
                        embedTab.embedAParent.GetComponent<DragPageParent>().DragDone();
                    }
                    break;
                case "A+":
                    {
                        buttonSpriteList[3] = "APlusButtonLight";
                        qualityHeroDict = qualityAPHeroDict;
                        List<string> embedList = DataModule.Instance().MyTaskDAO.GetAlbumQualityConfigId(4);
                        List<string> notEmbedList = DataModule.Instance().MyHeroDAO.GetNotEmbedHeroEmbedIdByQuality(4, embedList);
                        List<string> notHaveList = DataModule.Instance().MyHeroDAO.GetNotHaveHeroByQuality(4, HeroCardModule.Instance().QualityAPEmbedHeroList);
                        embedTab.embedAPParent.gameObject.SetActive(true);
                        CreateQualityHero(embedList, notEmbedList, notHaveList, ref qualityAPHeroDict, 4, embedTab.embedAPParent);
                        embedTab.SetNewCardPerQuality(false, string.Empty, 3);
                        HeroCardModule.Instance().RemoveNewCanEmbedCard(4);
                        HeroCardModule.Instance().RemoveNewDoneTaskList(4);
                        embedTab.embedAPParent.GetComponent<DragPageParent>().DragDone();
                    }
                    break;
                case "S":
                    {
                        buttonSpriteList[4] = "SButtonLight";
                        qualityHeroDict = qualitySHeroDict;
                        List<string> embedList = DataModule.Instance().MyTaskDAO.GetAlbumQualityConfigId(5);
                        List<string> notEmbedList = DataModule.Instance().MyHeroDAO.GetNotEmbedHeroEmbedIdByQuality(5, embedList);
                        List<string> notHaveList = DataModule.Instance().MyHeroDAO.GetNotHaveHeroByQuality(5, HeroCardModule.Instance().QualitySEmbedHeroList);
                        embedTab.embedSParent.gameObject.SetActive(true);
                        CreateQualityHero(embedList, notEmbedList, notHaveList, ref qualitySHeroDict, 5, embedTab.embedSParent);
                        embedTab.SetNewCardPerQuality(false, string.Empty, 4);
                        HeroCardModule.Instance().RemoveNewCanEmbedCard(5);
                        HeroCardModule.Instance().RemoveNewDoneTaskList(5);
                        embedTab.embedSParent.GetComponent<DragPageParent>().DragDone();
                    }
                    break;
                // An unknown id leaves every button dark and qualityHeroDict pointing at the
                // previous quality.
                default:
                    break;
            }
            embedTab.SetEmbedBtnList(buttonSpriteList);
            SetNewCardCount();
        }

        /// <summary>
        /// Refreshes the embedded-card panel for album id and stores its can-star tasks in the
        /// module for the next star request.
        /// </summary>
        public void ResetEmbedCardPanel(string id)
        {
            AlbumConfig albumConfig = Config.Instance().GetAlbumConfig(id);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(albumConfig.HeroId);
            string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);
            List<string> starListOnHero = HeroCardModule.Instance().getStarListOnHero(id);
            List<string> starListOnReward = HeroCardModule.Instance().getStarListOnReward(id);
            List<string> rewardLabelList = HeroCardModule.Instance().getRewardLabelList(id);
            List<string> rewardPropertyList = HeroCardModule.Instance().GetRewardPropertyList(id);
            string haveStarReward = HeroCardModule.Instance().GetRewardPropertyName(id) + "+" + HeroCardModule.Instance().GetHaveStarRewardProperty(id).ToString();
            embedTab.SetEmbedHaveInfo(spriteName + "BgHalf", spriteName + "OutHalf", baseHeroConfig.Icon + "Half", spriteName + "Text", baseHeroConfig.Name, HeroCardModule.Instance().GetEmbedRewardPropertyName(id) + "+" + HeroCardModule.Instance().GetEmbedRewardProperty(id), haveStarReward, starListOnHero, starListOnReward, rewardLabelList, rewardPropertyList, gameObject, id, "StarHeroListener");
            List<string> canStarTaskList = HeroCardModule.Instance().getCanStarTask(id);
            HeroCardModule.Instance().CanStarTaskList = canStarTaskList;
            embedTab.SetTaskStarAnimation(canStarTaskList);
        }

        /// <summary>
        /// Album entry click with three outcomes: already embedded shows the star panel, an owned
        /// card not yet embedded shows the embed offer with heroAlertId saved, and otherwise the
        /// not-owned panel is shown. EmbedConfigId is recorded in every case.
        /// </summary>
        private void CardEmbedListener(string id)
        {
            HeroCardModule.Instance().EmbedConfigId = id;
            HeroDTO canEmbedHero = HeroCardModule.Instance().GetHeroCanEmbed(id);
            AlbumConfig albumConfig = Config.Instance().GetAlbumConfig(id);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(albumConfig.HeroId);
            string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);

            if (DataModule.Instance().MyTaskDAO.AlbumConfigId.Contains(id))
            {
                embedTab.SetNotHavePanelActive(false);
                embedTab.SetNotEmbedPanelActive(false);
                embedTab.SetEmbedPanelActive(true);
                List<string> starListOnHero = HeroCardModule.Instance().getStarListOnHero(id);
                List<string> starListOnReward = HeroCardModule.Instance().getStarListOnReward(id);
                List<string> rewardLabelList = HeroCardModule.Instance().getRewardLabelList(id);
                List<string> rewardPropertyList = HeroCardModule.Instance().GetRewardPropertyList(id);
                string haveStarReward = HeroCardModule.Instance().GetRewardPropertyName(id) + "+" + HeroCardModule.Instance().GetHaveStarRewardProperty(id).ToString();
                embedTab.SetEmbedHaveInfo(spriteName + "BgHalf", spriteName + "OutHalf", baseHeroConfig.Icon + "Half", spriteName + "Text", baseHeroConfig.Name, HeroCardModule.Instance().GetEmbedRewardPropertyName(id) + "+" + HeroCardModule.Instance().GetEmbedRewardProperty(id), haveStarReward, starListOnHero, starListOnReward, rewardLabelList, rewardPropertyList, gameObject, id, "StarHeroListener");
                List<string> canStarTaskList = HeroCardModule.Instance().getCanStarTask(id);
                HeroCardModule.Instance().CanStarTaskList = canStarTaskList;
                embedTab.SetTaskStarAnimation(canStarTaskList);

                // The star button is enabled only if some can-star task id is non-empty; ["", ""]
                // disables it.
                int emptyTaskCount = 0;
                origionStarCount = HeroCardModule.Instance().GetHaveDoneTaskCount(id);
                for (int i = 0; i < canStarTaskList.Count; ++i)
                {
                    if (canStarTaskList[i].Equals(string.Empty))
                    {
                        emptyTaskCount++;
                    }
                }
                embedTab.embedHaveScript.SetStarBg(GetStarBg(spriteName) + "IconTips");
                if (canStarTaskList.Count == emptyTaskCount)
                {
                    embedTab.embedHaveScript.SetStarBtnEnable(false);
                }
                else
                {
                    embedTab.embedHaveScript.SetStarBtnEnable(true);
                }
                embedTab.embedHaveScript.PlayEmbedAnim();
            }
            else if (canEmbedHero != null)
            {
                embedTab.SetNotHavePanelActive(false);
                embedTab.SetNotEmbedPanelActive(true);
                embedTab.SetEmbedPanelActive(false);
                embedTab.SetEmbedNotEmbedInfo(spriteName + "BgHalf", spriteName + "OutHalf", baseHeroConfig.Icon + "Half", spriteName + "Text", baseHeroConfig.Name, HeroCardModule.Instance().GetEmbedRewardPropertyName(id) + "+" + HeroCardModule.Instance().GetEmbedRewardProperty(id), Config.Instance().GetTransateConfig("2040002").Description, gameObject, canEmbedHero.Id, "EmbedHeroListener");
                embedTab.embedNotEmbedScript.confirmAlert.SetActive(false);
                heroAlertId = canEmbedHero.Id;
                embedTab.PlayNotEmbedAnim();
            }
            else
            {
                embedTab.SetNotHavePanelActive(true);
                embedTab.SetNotEmbedPanelActive(false);
                embedTab.SetEmbedPanelActive(false);
                embedTab.SetEmbedNotHaveInfo(spriteName + "BgHalf", spriteName + "OutHalf", baseHeroConfig.Icon + "Half", spriteName + "Text", baseHeroConfig.Name, HeroCardModule.Instance().GetEmbedRewardPropertyName(id) + "+" + HeroCardModule.Instance().GetEmbedRewardProperty(id));
            }
        }

        private void NotHavePanelCloseListener()
        {
            embedTab.SetNotHavePanelActive(false);
            embedTab.SetNotEmbedPanelActive(false);
            embedTab.SetEmbedPanelActive(false);
        }

        private void NotEmbedPanelCloseListener()
        {
            embedTab.SetNotEmbedPanelActive(false);
        }

        /// <summary>
        /// Accepting the confirm alert sends heroAlertId, and the "don't ask again" flag is saved
        /// only if its toggle is on.
        /// </summary>
        public void EmbedHeroAlertListener()
        {
            HeroCardModule.Instance().EmbedHeroReq(heroAlertId);
            if (embedTab.embedNotEmbedScript.alertToggle.value)
            {
                UICommon.SaveAlertData(UICommon.SaveFileType.embedAlert);
            }
        }

        /// <summary>
        /// Skips the confirm alert once the embed flag has been saved; otherwise it shows the alert
        /// with "#" replaced by the card's level and the toggle off.
        /// </summary>
        private void EmbedHeroListener(string id)
        {
            embedTab.embedNotEmbedScript.ActiveBtnScript(false);
            if (!UICommon.LoadAlert(UICommon.SaveFileType.embedAlert))
            {
                string heroLevel = DataModule.Instance().MyHeroDAO.GetHeroById(id).Level.ToString();
                embedTab.embedNotEmbedScript.confirmAlert.SetActive(true);
                embedTab.SetEmbedNotAlertInfo(Config.Instance().GetTransateConfig("2040006").Description, "[2A526B]确认镶嵌{7C4300}[FFB442]#级{-}[2A526B]的该人物卡吗？".Replace("#", heroLevel), "（镶嵌后该人物卡将无法使用）", Config.Instance().GetTransateConfig("2040004").Description, Config.Instance().GetTransateConfig("2020044").Description, Config.Instance().GetTransateConfig("2020045").Description);
                embedTab.embedNotEmbedScript.SetAlertToggle(false);
            }
            else
            {
                HeroCardModule.Instance().EmbedHeroReq(id);
            }
        }

        private void EmbedHeroAlertCancleListener()
        {
            embedTab.embedNotEmbedScript.ActiveBtnScript(true);
            embedTab.embedNotEmbedScript.confirmAlert.SetActive(false);
        }

        /// <summary>
        /// The star button is disabled before sending, so a second click cannot send another
        /// request while this one is pending.
        /// </summary>
        private void StarHeroListener(string id)
        {
            embedTab.embedHaveScript.SetStarBtnEnable(false);
            HeroCardModule.Instance().StarHeroReq(id);
        }

        /// <summary>
        /// Sets the shop's return target to the embed tab; OnMonoEnable reads it to reopen tab "2".
        /// </summary>
        private void GetCardListener()
        {
            ShopModule.Instance().ReturnFunc = ReturnType.HeroEmbed;
            embedTab.SetNotHavePanelActive(false);
            ShopModule.Instance().EnterHeroCard(true);
        }

        //==============================三大功能共用==============================
        private void Start()
        {

            // Stops the equip panels' slide tweens from playing at startup and fills three fixed
            // strengthen labels from translations.
            UICommon.DisableTween(heroCardTab.Tag1PlayerCard.gameObject, TweenType.Position);
            UICommon.DisableTween(heroCardTab.PlayerPropertyPanel, TweenType.Position);
            UICommon.DisableTween(heroCardTab.ChangeCardPanel, TweenType.Position);

            strengthenTab.strgFixedLabel.text = Config.Instance().GetTransateConfig("2020023").Description;
            strengthenTab.strgTipsLabel.text = Config.Instance().GetTransateConfig("2020024").Description;
            strengthenTab.strgTitleLabel.text = Config.Instance().GetTransateConfig("2020022").Description;
        }

        /// <summary>
        /// Window open. It hides common UI, starts building the card list a frame later, fills the
        /// panel arrays used by ChangeTweenPosition, clears the main card and builds the item grid.
        /// It runs the equip setup and then picks the tab from ShopModule.ReturnFunc: Null gives
        /// strengthen, HeroEmbed gives embed, and anything else gives equip. ReturnFunc is then
        /// reset to Null.
        /// </summary>
        public override void OnMonoEnable()
        {
            CommonNotificationBeh.Instance().SetActive(false);
            ItemEquipGrid.GetComponent<UIGrid>().repositionNow = true;
            Top.SetActive(false);
            Effect.SetActive(false);
            // The card list position is reset only when allCardClip reports it has not been set
            // yet.
            if (!allCardClip.isSet)
            {
                allCardClip.DisableSpring();
                allCardClip.ReSet();
                PanelLeft.SetCardUtilityTrans();
                PanelLeft.ReSetCardUtility();
            }
            StartCoroutine("CreateAllItem");
            HeroCardModule.Instance().NewCardsCount = 0;
            tag1Obj[0] = heroCardTab.Tag1PlayerCard.gameObject;
            tag1Obj[1] = heroCardTab.PlayerPropertyPanel;
            tag1Obj[2] = heroCardTab.ChangeCardPanel;
            tag2Obj[0] = strengthenTab.qualityGrow;
            tag2Obj[1] = strengthenTab.cardLevelUp;
            tag2Obj[2] = strengthenTab.cardStrengthen;
            HeroCardModule.Instance().MainId = string.Empty;
            UIZillionaireCommon.CreateItem(ItemEquipGrid.transform, gameObject, null, -1);
            updateItemGrid = true;

            SetCardNum();

            float cardScale = UIZillionaireCommon.GetHeroCardScale(UIZillionaireCommon.HEROCARDLOCATION.PLAYERCARDLIST);
            CardUtilityGrid.transform.localScale = new Vector3(cardScale, cardScale, 1);
            heroCardTab.AddSliderBar2CardUitility();
            CardPlayTagListener();
            bottomAddScript.UpdateBottom();


            if (ShopModule.Instance().ReturnFunc == ReturnType.Null)
            {
                TagListener("1");
            }
            else if (ShopModule.Instance().ReturnFunc == ReturnType.HeroEmbed)
            {
                TagListener("2");
            }
            else
            {
                TagListener("0");
            }
            
            ShopModule.Instance().ReturnFunc = ReturnType.Null;

            strengthenTab.SetAnimOutActive(false);
            //check booklettag
            SetBookletTagActive(DataModule.Instance().MySelfDAO.Level >= Config.Instance().GetConfigIntValue("AlbumSystemLock"));


            // The embed tab is shown from AlbumIsOpen, separately from the level lock that
            // TagListener checks.
            tags[2].gameObject.SetActive(DataModule.Instance().MySelfDAO.AlbumIsOpen);

            SetFixLabel();
        }

        private void SetBookletTagActive(bool isActive)
        {
            if (isActive)
            {
                bookletTagBg.atlas = specialRgbAtlas;
                bookletTagText.atlas = mainRgbAtlas;
            }
            else
            {
                bookletTagBg.atlas = specialGrayAtlas;
                bookletTagText.atlas = mainGrayAtlas;
            }


        }

        /// <summary>
        /// Window close. It restores the drag camera and tween state, sets tagStatus to NULL so the
        /// next open runs full setups, clears selections and mix slots, closes every panel and
        /// alert, and stops fusion animations.
        /// </summary>
        public override void OnMonoDisable()
        {
            WindowCommonUI.Instance().ManageCommonDragCamera(Window.HERO, false);
            front = true;
            first = true;
            heroCardTab.SetTag1PlayerCardFromTo(tag1PlayerCardFrom, tag1PlayerCardTo);
            heroCardTab.SetPlayerPropertyPanelFromTo(playerPropertyPanelFrom, playerPropertyPanelTo);
            heroCardTab.SetChangeCardPlayerFromTo(changeCardPanelFrom, changeCardPanelTo);

            tagStatus = HeroTag.NULL;
            HeroCardModule.Instance().StrengthenListClear();
            ClearStrengthenMixList();
            HeroCardModule.Instance().StrengthenMixGroupClear();
            NotHavePanelCloseListener();
            NotEmbedPanelCloseListener();
            EmbedHeroAlertCancleListener();
            FalseStrengthenAlert();
            SwitchItemCloseListener();
            CardFusionCloseListener();
            CardLeveUpCloseListener();
            help.GetComponent<UIHelpScript>().HelpCloseListener();
            if (WindowCommonUI.Instance() != null)
            {
                WindowCommonUI.Instance().CloseAllAlert(true);
            }


            ClearFusionAnim();

            
            strengthenTab.animUpgrade.SetActive(false);
        }


        /// <summary>
        /// True if any of the four strengthen alerts or confirm panels is showing.
        /// </summary>
        public bool IsAlertOpen()
        {
            if (strengthenTab.alertCardMix.activeSelf)
            {
                return true;
            }
            if (strengthenTab.cardMixAlert.activeSelf)
            {
                return true;
            }
            if (strengthenTab.alertCardFusion.activeSelf)
            {
                return true;
            }
            if (strengthenTab.confirmAlert.gameObject.activeSelf)
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// Waits one frame so the window setup finishes before the card list is built from every
        /// hero except the equipped one.
        /// </summary>
        IEnumerator CreateAllItem()
        {
            yield return 0;
            playerCardList = DataModule.Instance().MyHeroDAO.GetHeroListExceptMyself();
           
                for (int i = 0; i < playerCardList.Count; ++i)
                {
                    CreatePlayerCard(playerCardList[i], draggableCamera);
                }


            // Setting isLevelSort true and levelSort false before the call makes the first sort
            // flip levelSort to true, so the grid starts with max2Min true.
            isLevelSort = true;
            levelSort = false ;
            LevelSortListener();

        }

        /// <summary>
        /// Consumes the deferred flags once per frame. One updateGrid repositions all four grids,
        /// resets the clip and refreshes the used-card count, however many handlers set it.
        /// </summary>
        void LateUpdate()
        {
            if (updateItemGrid)
            {
                ItemEquipGrid.GetComponent<UIGrid>().repositionNow = true;
                updateItemGrid = false;
            }
            if (setScrool)
            {
                heroCardTab.SetScrollBarValue(0.2f);
                setScrool = false;
            }
            if (updateGrid)
            {
                CardUtilityGrid.GetComponent<UIGrid>().Reposition();
                strengthenTab.FusionGrid.GetComponent<UIGrid>().Reposition();
                strengthenTab.strengthenListGrid.GetComponent<UIGrid>().Reposition();
                strengthenTab.AMaxLevelGrid.GetComponent<UIGrid>().Reposition();
                allCardClip.ReSet();
                strengthenTab.SetStrengthenUsedCardsNumber();
                updateGrid = false;
            }
            if (updateDragPanel)
            {
                strengthenTab.fusionPanel.ResetPosition();
                updateDragPanel = false;
            }

            if (getAmaxPanelPos)
            {
                strengthenTab.AMaxLevelPanelPos = strengthenTab.AMaxLevelPanel.GetComponent<UIDraggablePanel>().transform.localPosition;
                strengthenTab.AMaxLevelPanelClip = strengthenTab.AMaxLevelPanel.GetComponent<UIPanel>().clipRange;
                strengthenTab.ReSetAMaxPanelPos();
                getAmaxPanelPos = false;
            }
        }

        /// <summary>
        /// Alert callback, called by name: opens the gold shop and restores the drag-camera depth.
        /// </summary>
        private void TipsTextNoTitleMessageGold(string id)
        {
            ShopModule.Instance().EnterGold(true);
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
        }

        private void TipsTextNoTitleMessageDiamond(string id)
        {
            ShopModule.Instance().EnterDiamond(true);
        }

        /// <summary>
        /// Alert callback, called by name, closing the tip and restoring the drag-camera depth.
        /// </summary>
        private void TipsTextNoTitleClose()
        {
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
        }

		/// <summary>
		/// Hides the strengthen confirm panel and restores the drag-camera depth; used both as a
		/// callback and directly.
		/// </summary>
		private void TipsTextSureCancleNoTitleAlertClose()
		{
			strengthenTab.confirmAlert.gameObject.SetActive(false);
			WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
		}

        private void TipsTextNoTitleCloseBtnClose()
        {
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
        }

        /// <summary>
        /// Closes every common alert plus the strengthen confirm panel, guarded against the common
        /// UI being gone.
        /// </summary>
        private void CloseAllAlert()
        {
            if (WindowCommonUI.Instance() != null)
            {
                WindowCommonUI.Instance().CloseAllAlert(true);
				TipsTextSureCancleNoTitleAlertClose();
            }
        }

        private void SetFixLabel()
        {
			strengthenTab.SetQualityGrowFixLabel(Config.Instance().GetTransateConfig("2020002").Description);
        }

        /// <summary>
        /// Item slot click. id is either an item id or, when no item has that id, a slot number as
        /// text. Locked-slot text is shown when the slot index is at most GetQualityCloseStart for
        /// the equipped hero's quality plus one; for an item, the slot index comes from
        /// GetUserItemIds.
        /// </summary>
        private void EquipGridListener(string id)
        {
            ItemDTO itemDTO = DataModule.Instance().MyItemDAO.GetItem(id);

            Dictionary<string, int> equipItemIdx = DataModule.Instance().MyItemDAO.GetUserItemIds();
            int heroQuality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId).Quality;

            HeroItemScript heroItemScript = heroCardTab.SwitchItemPanel.GetComponent<HeroItemScript>();
            if (itemDTO == null)
            {
                // Parses id as a number here, so empty slots must send their slot number.
                string arrowText = SetArrowPos(id);
                //check for quality
                if (int.Parse(id) <= ItemModule.Instance().GetQualityCloseStart(heroQuality) + 1)
                {
                    heroItemScript.SetItemInfo(Config.Instance().GetTransateConfig("2010013").Description, Config.Instance().GetTransateConfig("2010014").Description, Config.Instance().GetTransateConfig("2010012").Description, Config.Instance().GetTransateConfig("2010011").Description);
                }
                else
                {
                    heroItemScript.SetItemInfo(string.Empty, arrowText, Config.Instance().GetTransateConfig("2010006").Description, Config.Instance().GetTransateConfig("2010006").Description);

                }
            }
            else
            {
                int gridIdx = equipItemIdx[id];
                string arrowText = SetArrowPos(gridIdx.ToString());
                if (gridIdx <= ItemModule.Instance().GetQualityCloseStart(heroQuality) + 1)
                {
                    heroItemScript.SetItemInfo(ItemModule.Instance().GetLevelItemDescribe(id, itemDTO.Level), ItemModule.Instance().GetItemBackground(id), Config.Instance().GetBaseItemConfig(itemDTO.ConfigId).Name, Config.Instance().GetTransateConfig("2010018").Description);
                }
                else
                {
                    heroItemScript.SetItemInfo(ItemModule.Instance().GetLevelItemDescribe(id, itemDTO.Level), ItemModule.Instance().GetItemBackground(id), Config.Instance().GetBaseItemConfig(itemDTO.ConfigId).Name, Config.Instance().GetTransateConfig("2010018").Description);
                }
                
            }

            UICommon.SetTween(heroCardTab.SwitchItemPanel, TweenType.Scale);
            heroCardTab.SwitchItemPanel.SetActive(true);

        }

        private void SwitchItemCloseListener()
        {
            heroCardTab.SwitchItemPanel.SetActive(false);
        }

        /// <summary>
        /// The equip button's callback; the server answer arrives in ChangeHeroCardRsp.
        /// </summary>
        private void ChangeHeroCardListener(string id)
        {
            HeroCardModule.Instance().EquipHeroReq(id);
        }

        /// <summary>
        /// Equip result. Equal ids change nothing. Otherwise the equipped card and details are
        /// redrawn from EquipId, the panels slide back, the new hero's list card is removed and a
        /// card for the previous hero is created, equipment locks are rebuilt, and new-card marks
        /// move from the new hero to the old one.
        /// </summary>
        public void ChangeHeroCardRsp(string oriHeroId, string newHeroId)
        {
            if(oriHeroId.Equals(newHeroId))
            {
                return;
            }

            int level = DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().EquipId).Level;

            HeroDTO heroDTO = DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().EquipId);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);

            string spriteName = UIZillionaireCommon.GetPlayerSprite(baseHeroConfig.Quality, baseHeroConfig.Type);
            string bgSprite = spriteName + "BgHalf";
            string outSprite = spriteName + "OutHalf";
            string levelSprite = spriteName + "Level";
            string textSprite = spriteName + "Text";
            string heroName = baseHeroConfig.Name;
            string portrait = baseHeroConfig.Icon + "Half";
            string rank = heroDTO.Level.ToString();
            List<string> spriteNameList = HeroCardModule.Instance().GetHalfHeroSpriteName(heroDTO.Level, baseHeroConfig);
			heroCardTab.Tag1PlayerCard.SetPlayerCardHalf(spriteNameList[0], spriteNameList[1], spriteNameList[2], spriteNameList[3], spriteNameList[4], spriteNameList[5], spriteNameList[6]);
            heroCardTab.Tag1PlayerCard.CreateGfx(heroCardTab.Tag1PlayerCard.transform, HeroCardModule.Instance().GetGfxId(baseHeroConfig.Quality, baseHeroConfig.Type), true);

            ChangeTweenPosition(tag1Obj, false);
            SetHeroDetailInfo(HeroCardModule.Instance().EquipId, true);


            if (playerCardDict.ContainsKey(newHeroId))
            {
                GameObject.Destroy(playerCardDict[newHeroId]);
                playerCardDict.Remove(newHeroId);
                updateGrid = true;
            }

            //create current hero card
            HeroDTO oriHero = DataModule.Instance().MyHeroDAO.GetHeroById(oriHeroId);
            GameObject GO = UICommon.CreatePrefab(CardUtilityGrid.transform, cardItem, Config.Instance().GetBaseHeroConfig(oriHero.ConfigId).Sort.ToString(), oriHero.Id, "PlayerCardListener", gameObject);
            GO.GetComponent<UIDragCamera>().draggableCamera = draggableCamera;
            CardUtilityGrid.GetComponent<UIGrid>().repositionNow = true;
            UIZillionaireCommon.SetHalfHeroCard(GO, oriHero.ConfigId, oriHero.Level.ToString());
            // The dictionary entry is added only when absent.
            if (!playerCardDict.ContainsKey(oriHeroId))
            {
                playerCardDict.Add(oriHeroId, GO);
                updateGrid = true;
            }



            UIZillionaireCommon.ClearEquipLock();

            UIZillionaireCommon.CreateCloseEquip(ItemModule.Instance().GetOpenGrid(), -1);
            heroCardTab.ResetPropertyNameColor();
            SwitchItemCloseListener();
            PanelLeft.ReSetCardUtility();
            HeroCardModule.Instance().SetNewCanEmbedCard(oriHeroId);
            HeroCardModule.Instance().DeleteNewCanEmbedCard(newHeroId);
        }

        #region 强化功能

        /// <summary>
        /// Applies the remove-levelled toggle to the current selection and refreshes the labels.
        /// </summary>
        private void RemoveHaveLevelListener()
        {
            List<HeroDTO> haveLevelList =  DataModule.Instance().MyHeroDAO.GetHaveLevelHero();
            bool isRemoveLevel = strengthenTab.GetRemoveLevelToggle();
            SetStrengthenListStatus(strengthenTab.GetToggleCValue(), strengthenTab .GetToggleBValue(), strengthenTab .GetToggleAValue(), isRemoveLevel, haveLevelList);
            SetStrengthenLabel();
        }

        /// <summary>
        /// When removal is on, every hero with a level is dropped from StrengthenList and unmarked.
        /// Each of these heroes must have a card in strengthenDict, because the indexer is used
        /// without a check.
        /// </summary>
        private void SetStrengthenListStatus(bool CSelect, bool BSelect, bool ASelect, bool isRemoveLevel, List<HeroDTO> haveLevelList)
        {
            if (isRemoveLevel)
            {
                foreach (HeroDTO hero in haveLevelList)
                {
                    HeroCardModule.Instance().StrengthenList.Remove(hero.Id);
                    strengthenDict[hero.Id].GetComponent<PlayerCardHalfScript>().ShowSelectedSprite(false);
                    strengthenDict[hero.Id].GetComponent<PlayerCardHalfScript>().ShowOutLine(false);
                }
            }
        }

        /// <summary>
        /// Refreshes the expected level, selected count ("#" replaced), button state and cost from
        /// StrengthenList.
        /// </summary>
        private void SetStrengthenLabel()
        {
            strengthenTab.SetStrengthenLevel(HeroCardModule.Instance().GetLevelByExp().ToString());
			strengthenTab.SetStrgSelectNum(Config.Instance().GetTransateConfig("2020033").Description.Replace("#", HeroCardModule.Instance().StrengthenList.Count.ToString()));
            strengthenTab.SetStrengthenBtnActive(HeroCardModule.Instance().StrengthenList.Count > 0, Config.Instance().GetTransateConfig("2020016").Description);
            strengthenTab.SetStrengthenCost(UIZillionaireCommon.GetFormatNumber(HeroCardModule.Instance().GetStrengthenCost()));
        }

        /// <summary>
        /// Selects or clears every card of one quality. When isRemove is true, each unselected card
        /// is added, and if gold then falls below GetStrengthenCost it is taken back out and
        /// skipped. When false, each card is removed. If any card could not be added, that
        /// quality's toggle is turned off and a tip is shown.
        /// </summary>
        private void ChangeSelectStatusByToggle(List<string> removeQualityList, bool isRemove, string quality)
        {
            

            bool isNotEnough = false;

            foreach (string id in strengthenDict.Keys)
            {
                if (removeQualityList.Contains(id))
                {
                    if (!HeroCardModule.Instance().StrengthenList.Contains(id) && isRemove)
                    {
                        HeroCardModule.Instance().StrengthenList.Add(id);


                        // The cost is checked after adding, so it includes the new card: with 1000
                        // gold and a cost of 1200 including this card, the card is removed again.
                        if (DataModule.Instance().MySelfDAO.Gold < HeroCardModule.Instance().GetStrengthenCost())
                        {
                            HeroCardModule.Instance().StrengthenList.Remove(id);
                            isNotEnough = true;
                            continue;

                        }
                    }
                    if (HeroCardModule.Instance().StrengthenList.Contains(id) && !isRemove)
                    {
                        HeroCardModule.Instance().StrengthenList.Remove(id);
                    }
                    strengthenTab.FusionGrid.GetComponent<UIGrid>().repositionNow = true;
                    strengthenDict[id].GetComponent<PlayerCardHalfScript>().ShowOutLine(isRemove);
                    strengthenDict[id].GetComponent<PlayerCardHalfScript>().ShowSelectedSprite(isRemove);
                }
            }
            if( isNotEnough )
            {
                switch(quality)
                {
                    case "A":
                        strengthenTab.ToggleA.value = false;
                        break;
                    case "B":
                        strengthenTab.ToggleB.value = false;
                        break;
                    case "C":
                        strengthenTab.ToggleC.value = false;
                        break;
                }
                WindowCommonUI.Instance().TipsScreenCenter(transform, Config.GetTranslateDescription("2020050"), false);
            }
        }
        
        /// <summary>
        /// Destroys the material-selection cards; StrengthenList itself is left unchanged.
        /// </summary>
        private void ClearLastStrengthenList()
        {
            foreach (string id in strengthenDict.Keys)
            {
                GameObject.Destroy(strengthenDict[id]);
            }
            strengthenDict.Clear();
        }

        private void NoHeroCardCanUse()
        {
            strengthenTab.SetNoCommonTypeLabelActive(true);
        }

        /// <summary>
        /// Creates one selectable card per hero. Add requires ids not already present, so callers
        /// clear strengthenDict first or call this only when it is empty.
        /// </summary>
        private void HeroCardCanUse(List<HeroDTO> heroList)
        {
            foreach (HeroDTO hero in heroList)
            {
                GameObject GO = UICommon.CreatePrefab(strengthenTab.FusionGrid.transform, strengthenItem, Config.Instance().GetBaseHeroConfig(hero.ConfigId).Sort.ToString(), hero.Id, "StrengthenHeroListener", gameObject);
                UIZillionaireCommon.SetHalfHeroCard(GO, hero.ConfigId, hero.Level.ToString());
                GO.transform.localPosition = Vector3.zero;
                GO.GetComponent<PlayerCardHalfScript>().ShowOutLine(false);
                GO.GetComponent<PlayerCardHalfScript>().ShowSelectedSprite(false);
                strengthenDict.Add(hero.Id, GO);
            }
        }

        /// <summary>
        /// Switches to the confirm view and shows the cost for the current StrengthenList.
        /// </summary>
        private void HaveCardCanStrengthen()
        {
            strengthenTab.ShowConfirmSelectInfo();
            strengthenTab.SetConfirmCost(UIZillionaireCommon.GetFormatNumber(HeroCardModule.Instance().GetStrengthenCost()));
        }

        /// <summary>
        /// Removes one chosen card and its id from StrengthenList; an id without a card is ignored.
        /// </summary>
        private void RemoveStrengthenSecond(string id)
        {
            if (strengthenListDict.ContainsKey(id))
            {
                GameObject.Destroy(strengthenListDict[id]);
                HeroCardModule.Instance().StrengthenList.Remove(id);
                strengthenListDict.Remove(id);
                updateGrid = true;
            }
        }

        /// <summary>
        /// Server result of strengthening. It closes alerts, starts the effect, removes every
        /// consumed card from all three dictionaries, updates the main card's rank labels, then
        /// HeroStrengthenShow runs the level bar. A main card reaching max level at quality 4 or
        /// more sets the flag that triggers the share prompt in FusionAnimEnd.
        /// </summary>
        public void FusionRsp(int exp, int level, ItemDTO item)
        {
            CloseAllAlert();

			// The effect is sized from the chosen-material count, so it must be built before the
			// loop below empties strengthenListDict; six chosen cards give cardNum 4.
			PanelLeft.ReSetCardUtility();

            //强化动画
            CardStrengthenGrowAnimListener(strengthenListDict.Count > 4 ? 4 : strengthenListDict.Count);
			
            foreach (string id in HeroCardModule.Instance().StrengthenList)
            {
                if (playerCardDict.ContainsKey(id))
                {
                    GameObject.Destroy(playerCardDict[id]);
                    playerCardDict.Remove(id);
                    updateGrid = true;
                }
                if (strengthenListDict.ContainsKey(id))
                {
                    GameObject.Destroy(strengthenListDict[id]);
                    strengthenListDict.Remove(id);
                    updateGrid = true;
                }
                if (strengthenDict.ContainsKey(id))
                {
                    GameObject.Destroy(strengthenDict[id]);
                    strengthenDict.Remove(id);
                }
            }
            strengthenListDict.Clear();

            // The rank text is updated only while the main card is in the list.
            if (playerCardDict.ContainsKey(HeroCardModule.Instance().MainId))
            {
                playerCardDict[HeroCardModule.Instance().MainId].transform.Find("RankLabel").GetComponent<UILabel>().text = level.ToString();
                strengthenTab.playerCardStrengthen.transform.Find("RankLabel").GetComponent<UILabel>().text = level.ToString();
            }
            
            SetCardNum();
            HeroStrengthenShow(HeroCardModule.Instance().MainId);
            if (IsHeroCardMaxLevel(HeroCardModule.Instance().MainId, DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().MainId).ConfigId))
            {
				strengthenTab.ShowCardMaxLevelTips(Config.Instance().GetTransateConfig("2020041").Description);

                if (Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().MainId).ConfigId).Quality >= 4)
                {
                    HeroCardModule.Instance().IsGreaterEqualThanA = true;
                }
            }

            PanelLeft.ReSetCardUtility();

            updateGrid = true;

            //check for new button
            int newCardCount = HeroCardModule.Instance().GetNewCardAndStarsCount();
            embedTab.newCardCanEmbedCount((newCardCount > 0) && !(DataModule.Instance().MySelfDAO.Level < Config.Instance().GetConfigIntValue("AlbumSystemLock")), newCardCount.ToString());

			allCardClip.ReSetPosition();

            
            
        }

        /// <summary>
        /// Runs once both animation halves are done. It offers sharing only when FusionRsp set
        /// IsGreaterEqualThanA, and always clears the flag afterwards.
        /// </summary>
        private void FusionAnimEnd()
        {
            UnityEngine.Debug.LogWarning("FusionAnimEnd" );
            if (HeroCardModule.Instance().IsGreaterEqualThanA)
            {
                WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
                WindowCommonUI.Instance().ShowShareMainPanel(transform, Config.Instance().GetTransateConfig("Share000010").Description,
                    Config.Instance().GetTransateConfig("Share000008").Description.Replace("#", Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().MainId).ConfigId).Name),
                    Config.Instance().GetTransateConfig("Share000010").Description, false);
            }
            HeroCardModule.Instance().IsGreaterEqualThanA = false;
        }

        /// <summary>
        /// After a strengthen: redraws the main card, computes times and endValue for the bar,
        /// starts PlayLevelBarAnim, and after 2 s shows either the max-level info or the normal
        /// card selection; a type -1 card shows its info at once.
        /// </summary>
        private void HeroStrengthenShow(string id)
        {
            HeroDTO heroDTO = DataModule.Instance().MyHeroDAO.GetHeroById(id);
            BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
            strengthenTab.SetStrengthenConfirmActive(false);
            oldSelectedId = id;

            HeroCardModule.Instance().MainId = id;
            ChangeTweenPosition(tag2Obj, true);

            ClearStrengthenList();

            UIZillionaireCommon.SetHalfHeroCard(strengthenTab.playerCardStrengthen, heroDTO.ConfigId, heroDTO.Level.ToString());
            animGrowLevel = baseHeroConfig.GrowLevel;
            CheckStrengthenLevelMax(heroDTO.Level, baseHeroConfig.GrowLevel);
            
            // For example, 5 now against 3 before gives 2 wraps.
            times = heroDTO.Level - HeroCardModule.Instance().StrengthenAgoLevel;
            // Past the cost table the bar ends full; level 10 with nine costs gives endValue 1.
            if (heroDTO.Level > baseHeroConfig.GrowCost.Count)
            {
                endValue = 1.0f;
            }
            else
            {
                endValue = (float)heroDTO.Exp / (float)baseHeroConfig.GrowCost[heroDTO.Level - 1];
            }


            PlayLevelBarAnim();
            
            SetStrengthenProperty(id);
            animNeedId = id;

            if (IsHeroCardMaxLevel(id, heroDTO.ConfigId)) 
		    {
                Invoke("AnimHeroCardMaxLevel", 2.0f);
			}
			else if (IsHeroCardExpType(heroDTO.ConfigId))
			{
                strengthenTab.ShowExpCardInfo();
			}
			else
			{
                Invoke("AnimActiveNormalCard", 2.0f);

                    
            }

            strengthenTab.playerCardStrengthen.SetActive(true);

        }


        private void AnimHeroCardMaxLevel()
        {
            HeroCardMaxLevel();
        }

        private void AnimActiveNormalCard()
        {
            strengthenTab.strgFixedLabel.gameObject.SetActive(true);
            strengthenTab.ActiveSelectedCard(animNeedId);
        }

        private void LessGoldConfirmListener()
        {
            ShopModule.Instance().EnterGold(true);
        }

        /// <summary>
        /// Closes the material selection: clears StrengthenList, resets the toggle and, only if the
        /// window is active, destroys the selection cards a frame later.
        /// </summary>
        private void CardFusionCloseListener()
        {
            strengthenTab.ShowAlertCardFusion(false);
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
            HeroCardModule.Instance().StrengthenList.Clear();
            selectStrengthen = true;
            strengthenTab.SetRemoveLevelToggle(false);
            if (gameObject.activeSelf)
            {
                StartCoroutine("DestroyStrengthenItem");
            }
            
        }


        /// <summary>
        /// Waits one frame before destroying the selection cards.
        /// </summary>
        IEnumerator DestroyStrengthenItem()
        {
            yield return 0;
            ClearLastStrengthenList();
        }

        /// <summary>
        /// Closes the main-card panel: it empties properties, text and bar, slides the panels back,
        /// destroys the chosen cards and clears StrengthenList. (1, 2) only hides the max marker.
        /// </summary>
        private void CardLeveUpCloseListener()
        {
            SetStrengthenPropertyEmpty();
            SetStrengthenLevelLabel(string.Empty );
            CheckStrengthenLevelMax(1, 2);
            strengthenTab.playerCardStrengthen.SetActive(false);
            ChangeTweenPosition( tag2Obj, false);
            strengthenTab.SetStrengthenLevelBar(0);
            
            foreach (string id in strengthenListDict.Keys)
            {
                GameObject.Destroy(strengthenListDict[id]);
            }
			strengthenListDict.Clear();
			HeroCardModule.Instance().StrengthenList.Clear();
            updateGrid = true;
        }

        /// <summary>
        /// Closes the upgrade alert, destroying every candidate card and clearing the module's mix
        /// slots.
        /// </summary>
        private void StrengthenMixCloseListener()
        {
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
            strengthenTab.SetCardMixAlertActive(false);
            
            ClearStrengthenMixList();
            HeroCardModule.Instance().StrengthenMixGroupClear();
            
        
        }

        /// <summary>
        /// Destroys the candidate cards and resets the filled-slot count.
        /// </summary>
        private void ClearStrengthenMixList()
        {
            foreach (string id in strengthenMixDict.Keys)
            {
                GameObject.Destroy(strengthenMixDict[id]);
            }
            strengthenMixDict.Clear();
            strengthenMixCount = 0;
        }

        /// <summary>
        /// Candidate click: a card not in a slot is added, and a card already in a slot is removed.
        /// Then cost, grid and panel position are refreshed, and any SpringPanel motion is stopped
        /// first.
        /// </summary>
        private void StrengthenMixListener(string id)
        {
            ClearUpgradeNewHero();

            if (IsAddCard(id))
            {
                AddStrengthenMixHero(id);

            }
            else
            {
                for (int i = 0; i < HeroCardModule.Instance().StrengthenMixGroup.Length; ++i)
                {
                    if (HeroCardModule.Instance().StrengthenMixGroup[i] == null)
                    {
                        continue;
                    }
                    else if (HeroCardModule.Instance().StrengthenMixGroup[i].Equals(id))
                    {
                        RemoveStrengthenMixHero(id, i);
                    }
                }
            }
            SetStrengthenMixCost(id);
            updateGrid = true;

            if (strengthenTab.AMaxLevelPanel.GetComponent<SpringPanel>() != null)
            {
                strengthenTab.AMaxLevelPanel.GetComponent<SpringPanel>().enabled = false;
            }
           
            strengthenTab.ReSetAMaxPanelPos();
            
        }

        /// <summary>
        /// True when id is in no mix slot; null slots are skipped.
        /// </summary>
        private bool IsAddCard(string id)
        {
            for (int i = 0; i < HeroCardModule.Instance().StrengthenMixGroup.Length; ++i)
            {
                //已经存在，不能继续升级
                if (HeroCardModule.Instance().StrengthenMixGroup[i] == null)
                {
                    continue;
                }
                if (HeroCardModule.Instance().StrengthenMixGroup[i].Equals(id))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the card to the candidate grid at list scale and empties its slot with "".
        /// Toggling the panel off and on refreshes its layout. The cost returns to 0, every
        /// candidate reappears when no slot is filled, and dragging is allowed again.
        /// </summary>
        private void RemoveStrengthenMixHero(string id, int idx)
        {
            strengthenMixDict[id].transform.parent = strengthenTab.AMaxLevelGrid.transform;
            float cardScale = UIZillionaireCommon.GetHeroCardScale(UIZillionaireCommon.HEROCARDLOCATION.PLAYERCARDAMAXLIST);
            strengthenMixDict[id].transform.localScale = Vector3.one * cardScale;
            strengthenTab.AMaxLevelPanel.SetActive(false);
            strengthenTab.AMaxLevelPanel.SetActive(true);
            HeroCardModule.Instance().StrengthenMixGroup[idx] = string.Empty;
            strengthenMixCount--;
            strengthenTab.SetStrengthenMixCostLabel("0");
            strengthenTab.SetStrengthenMixCostButtonDisable();

            if (strengthenMixCount == 0)
            {
                ActiveAllUpgradeHero();
            }

            EnableDrag( id );
  
            strengthenTab.ShowStrengthenMixLabel(false);
        }

        /// <summary>
        /// Puts the card into the first slot holding null or "", scales it and refreshes its layout
        /// by toggling it. Candidates of other qualities are hidden and the slotted card can no
        /// longer be dragged. The label names "A" as the target for quality 3 and "A+" otherwise
        /// when only one candidate exists, and shows another text when two slots are filled.
        /// </summary>
        private void AddStrengthenMixHero(string id)
        {
            for (int i = 0; i < HeroCardModule.Instance().StrengthenMixGroup.Length; ++i)
            {
                if (HeroCardModule.Instance().StrengthenMixGroup[i] == null || HeroCardModule.Instance().StrengthenMixGroup[i].Equals(string.Empty))
                {
                    strengthenMixDict[id].transform.parent = strengthenTab.strengthenMix[i].transform;
                    float cardScale = UIZillionaireCommon.GetHeroCardScale(UIZillionaireCommon.HEROCARDLOCATION.PLAYERCARDAMAX);
                    strengthenMixDict[id].transform.localScale = Vector3.one * cardScale;
                    strengthenMixCount++;
                    HeroCardModule.Instance().StrengthenMixGroup[i] = id;
                    strengthenMixDict[id].transform.localPosition = Vector3.zero;

                    //activate UITable
                    strengthenMixDict[id].SetActive(false);
                    strengthenMixDict[id].SetActive(true);
                    // Setting i to the length ends the loop after the first empty slot is used.
                    i = HeroCardModule.Instance().StrengthenMixGroup.Length;



                    RemoveDifferentQualityHero(id);

                    DisableDrag(id);
                }

            }
            if (strengthenMixDict.Count == 1)
            {
                int quality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId).Quality;
                string maxOne = string.Empty;

                if (quality == 3)
                {
                    maxOne = "A";
                }
                else
                {
                    maxOne = "A+";
                }
                strengthenTab.ShowStrengthenMixLabel(true);
                strengthenTab.SetStrengthenMixLabel(Config.Instance().GetTransateConfig("2020009").Description.Replace("#", maxOne));
            }
            else if (strengthenMixDict.Count == 2 && strengthenMixCount == 2)
            {
                //card upgrade
                strengthenTab.ShowStrengthenMixLabel(true);
                strengthenTab.SetStrengthenMixLabel(Config.Instance().GetTransateConfig("2020010").Description);
            }
        }

        /// <summary>
        /// With both slots filled, the cost comes from QualityUpgradeA for quality 3 and
        /// QualityUpgradeAP otherwise, based on the card just clicked; in every other case the cost
        /// is 0 and the button is disabled.
        /// </summary>
        private void SetStrengthenMixCost(string id)
        {
            if (strengthenMixCount == 2)
            {
                int quality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId).Quality;

                if (quality == 3)
                {

                    strengthenTab.SetStrengthenMixCostLabel(UIZillionaireCommon.GetFormatNumber(Config.Instance().GetConfigIntValue("QualityUpgradeA")).ToString());
                    strengthenTab.SetStrengthenMixCostButtonEnable();
                }
                else
                {
                    strengthenTab.SetStrengthenMixCostLabel(UIZillionaireCommon.GetFormatNumber(Config.Instance().GetConfigIntValue("QualityUpgradeAP")).ToString());
                    strengthenTab.SetStrengthenMixCostButtonEnable();
                }
            }
            else
            {
                strengthenTab.SetStrengthenMixCostLabel("0");
                strengthenTab.SetStrengthenMixCostButtonDisable();
            }
            
        }

        /// <summary>
        /// Hides every candidate whose quality differs from the chosen card's, so only a
        /// same-quality pair can be formed.
        /// </summary>
        private void RemoveDifferentQualityHero(string id)
        {
            int cardQuality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId).Quality;
            foreach (string playerId in strengthenMixDict.Keys)
            {
                int quality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(playerId).ConfigId).Quality;
                if (quality != cardQuality)
                {
                    strengthenMixDict[playerId].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Stops a slotted card from being dragged with the candidate panel.
        /// </summary>
        private void DisableDrag(string id)
        {
            if (strengthenMixDict.ContainsKey(id))
            {
                strengthenMixDict[id].GetComponent<UIDragPanelContents>().enabled = false;
            }
        }

        private void EnableDrag(string id)
        {
            if (strengthenMixDict.ContainsKey(id))
            {
                strengthenMixDict[id].GetComponent<UIDragPanelContents>().enabled = true;
            }
        }

        /// <summary>
        /// Shows every candidate again after the slots empty.
        /// </summary>
        private void ActiveAllUpgradeHero()
        {
            foreach (string id in strengthenMixDict.Keys)
            {
                strengthenMixDict[id].SetActive(true);
            }
        }

        /// <summary>
        /// Needs both slots filled, neither null nor "". With enough gold it opens a confirm alert
        /// whose buttons call TipsTextSureCancleNoTitleAlertCloseCamera and UpgradeHero by name, so
        /// renaming those methods breaks the alert. Otherwise it opens the not-enough-gold alert
        /// wired to the gold shop.
        /// </summary>
        private void GrowUpListener()
        {
            //传第一个参数原因：能选出来的只有a b c 所以第一个参数无论是哪个都有可能变成at或sp，看第一二个卡牌是否一致，不一致就不能升级


            if (HeroCardModule.Instance().StrengthenMixGroup[0] == null || HeroCardModule.Instance().StrengthenMixGroup[1] == null)
            {
                return;
            }
          
            if (HeroCardModule.Instance().StrengthenMixGroup[0] == string.Empty || HeroCardModule.Instance().StrengthenMixGroup[1] == string.Empty)
            {
                return;
            }
            if (CanUpgradeHero())
            {
                WindowCommonUI.Instance().TipsTextSureCancleNoTitleAlert(transform, Config.Instance().GetTransateConfig("2020015").Description, gameObject, "TipsTextSureCancleNoTitleAlertCloseCamera", "UpgradeHero", string.Empty, Config.Instance().GetTransateConfig("2020017").Description, Config.Instance().GetTransateConfig("2020016").Description, false);
            }
            else
            {
                WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(transform, Config.Instance().GetTransateConfig("4010060").Description, gameObject, "TipsTextNoTitleClose", "TipsTextNoTitleMessageGold", Config.Instance().GetTransateConfig("2020016").Description, string.Empty, false);
            }
            
        }

        /// <summary>
        /// Cancel callback of the upgrade confirm alert, called by name.
        /// </summary>
        private void TipsTextSureCancleNoTitleAlertCloseCamera()
		{
			WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
			WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
		}

        /// <summary>
        /// Confirm callback, called by name; StrengthenMixRsp handles the server result.
        /// </summary>
        private void UpgradeHero()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0050"));
            HeroCardModule.Instance().UpgradeHeroReq();
        }

        /// <summary>
        /// Checks gold against the price for slot 0's quality: QualityUpgradeA for quality 3,
        /// QualityUpgradeAP otherwise.
        /// </summary>
        private bool CanUpgradeHero()
        {
            int cardQuality = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().StrengthenMixGroup[0]).ConfigId).Quality;
            int needGold = 0;
            if (cardQuality == 3)
            {
                needGold = Config.Instance().GetConfigIntValue("QualityUpgradeA");
            }
            else
            {
                needGold = Config.Instance().GetConfigIntValue("QualityUpgradeAP");
            }
            if (DataModule.Instance().MySelfDAO.Gold < needGold)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the quality upgrade alert with freshly built candidates, a zero cost and max2Min
        /// true. LateUpdate repositions the grid and records the panel position.
        /// </summary>
        private void QualityGrowListener()
        {//A+/A卡升级
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
            //clear
            ClearUpgradeNewHero();

			CreateAMax();
            strengthenTab.SetStrengthenMixCostLabel("0");
            strengthenTab.SetStrengthenMixCostButtonDisable();
            strengthenTab.SetStrengthenMixLabel(Config.GetTranslateDescription("2020006"), Config.GetTranslateDescription("2020006"), Config.GetTranslateDescription("2020007"));
            strengthenTab.SetCardMixAlertActive(true);
            strengthenTab.AMaxLevelGrid.GetComponent<UIGrid>().max2Min = true;

            getAmaxPanelPos = true;
            updateGrid = true;
        }

        /// <summary>
        /// One candidate per hero from GetAMax. Names are quality, sort and a three-digit level, so
        /// quality 3, sort 7 and level 12 give "37012". When there are no candidates, a message
        /// takes their place.
        /// </summary>
        private void CreateAMax()
        {
            List<HeroDTO> aMaxList = DataModule.Instance().MyHeroDAO.GetAMax();
            


            foreach (HeroDTO heroDTO in aMaxList)
            {
                BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
                string sortLeveName = baseHeroConfig.Quality.ToString() + baseHeroConfig.Sort.ToString() + (heroDTO.Level / 100).ToString() + ((heroDTO.Level % 100) / 10).ToString() + (heroDTO.Level % 10).ToString();
                GameObject GO = UICommon.CreatePrefab(strengthenTab.AMaxLevelGrid.transform, cardQualityGrowPrefab, sortLeveName, heroDTO.Id, "StrengthenMixListener", gameObject);
                GO.transform.localPosition = Vector3.zero;
                UIZillionaireCommon.SetHalfHeroCard(GO, heroDTO.ConfigId, heroDTO.Level.ToString());
                GO.transform.localScale = Vector3.one * UIZillionaireCommon.GetHeroCardScale(UIZillionaireCommon.HEROCARDLOCATION.PLAYERCARDAMAXLIST);
                strengthenMixDict.Add(heroDTO.Id, GO);
            }
            if (aMaxList.Count > 0)
            {
                strengthenTab.ShowStrengthenMixLabel(false);
            }
            else
            {
                strengthenTab.ShowStrengthenMixLabel(true);
                strengthenTab.SetStrengthenMixLabel(Config.Instance().GetTransateConfig("2020008").Description);
            }
        }

        /// <summary>
        /// Flips the candidate order and shows the label for the new direction.
        /// </summary>
        private void CardMixSortListener()
        {

            strengthenTab.AMaxLevelGrid.GetComponent<UIGrid>().max2Min = !strengthenTab.AMaxLevelGrid.GetComponent<UIGrid>().max2Min;
            if (strengthenTab.AMaxLevelGrid.GetComponent<UIGrid>().max2Min)
            {
				strengthenTab.SetCardMixSortLabel(Config.Instance().GetTransateConfig("2020011").Description);
            }
            else
            {
				strengthenTab.SetCardMixSortLabel(Config.Instance().GetTransateConfig("2020012").Description);
            }

            strengthenTab.ReSetAMaxPanelPos();
            updateGrid = true;
        }

        /// <summary>
        /// Upgrade result. The two slot ids are copied before the slots are cleared, because
        /// removing their cards runs by Invoke 1 s later. Within 2.5 s the quality effect plays,
        /// the new hero joins the list and appears in the end area. All candidates reappear, the
        /// cost is reset and drag input stays off until the effect is destroyed.
        /// </summary>
        public void StrengthenMixRsp(HeroDTO hero)
        {
            SetCardNum();


            strengthenMixGroupFirst = HeroCardModule.Instance().StrengthenMixGroup[0];
            strengthenMixGroupSecond = HeroCardModule.Instance().StrengthenMixGroup[1];
            Invoke("RemoveStrengthenMixHero",1.0f);
            HeroCardModule.Instance().StrengthenMixGroupClear();
            strengthenMixCount = 0;

            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0050"));

            Invoke("QualityGrowAnimListener", cardQualityGrowAnimTime);
            mixRspHero = hero;
            Invoke("CreateMixRspHero", 2.5f);

            Invoke("CreateNewHero", 2.5f);
            ActiveAllCanUpgradeHero();


            strengthenTab.SetStrengthenMixCostLabel("0");
            strengthenTab.SetStrengthenMixCostButtonDisable();

            CloseAllAlert();
            updateGrid = true;

            //set camrea 
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
            WindowCommonUI.Instance().SetMaskDragCameraActive(false);
        }

        /// <summary>
        /// Adds the upgraded hero from mixRspHero to the card list. Add expects its id to be absent
        /// from playerCardDict.
        /// </summary>
        private void CreateMixRspHero()
        {
            GameObject GO = UICommon.CreatePrefab(CardUtilityGrid.transform, cardItem, Config.Instance().GetBaseHeroConfig(mixRspHero.ConfigId).Sort.ToString(), mixRspHero.Id, "PlayerCardListener", gameObject);
            UIZillionaireCommon.SetHalfHeroCard(GO, mixRspHero.ConfigId, mixRspHero.Level.ToString());
            playerCardDict.Add(mixRspHero.Id, GO);
            updateGrid = true;
        }

        /// <summary>
        /// Deletes the two consumed cards from both the list and the candidates, using the ids
        /// saved by StrengthenMixRsp.
        /// </summary>
        private void RemoveStrengthenMixHero()
        {
            if (playerCardDict.ContainsKey(strengthenMixGroupFirst))
            {
                GameObject.Destroy(playerCardDict[strengthenMixGroupFirst]);
                playerCardDict.Remove(strengthenMixGroupFirst);
            }
            if (playerCardDict.ContainsKey(strengthenMixGroupSecond))
            {
                GameObject.Destroy(playerCardDict[strengthenMixGroupSecond]);
                playerCardDict.Remove(strengthenMixGroupSecond);
            }
            if (strengthenMixDict.ContainsKey(strengthenMixGroupFirst))
            {
                GameObject.Destroy(strengthenMixDict[strengthenMixGroupFirst]);
                strengthenMixDict.Remove(strengthenMixGroupFirst);
            }
            if (strengthenMixDict.ContainsKey(strengthenMixGroupSecond))
            {
                GameObject.Destroy(strengthenMixDict[strengthenMixGroupSecond]);
                strengthenMixDict.Remove(strengthenMixGroupSecond);
            }
        }

        /// <summary>
        /// Shows the upgraded card in the end area without a collider, so it cannot be clicked.
        /// </summary>
        private void CreateNewHero()
        {
            
            HeroDTO upgradeNew = mixRspHero;
            upgradeNewHero = UICommon.CreatePrefabOri(strengthenTab.strengthenMixEnd.transform, cardItem, string.Empty);
            float cardScale = UIZillionaireCommon.GetHeroCardScale(UIZillionaireCommon.HEROCARDLOCATION.PLAYERCARDAMAX);
            upgradeNewHero.transform.localScale = Vector3.one * cardScale;
            upgradeNewHero.transform.localPosition = new Vector3(0, 0, 0);
            UIZillionaireCommon.SetHalfHeroCard(upgradeNewHero, upgradeNew.ConfigId, upgradeNew.Level.ToString());
            upgradeNewHero.GetComponent<BoxCollider>().enabled = false;
        }

        private void ActiveAllCanUpgradeHero()
        {
            foreach (string playerId in strengthenMixDict.Keys)
            {
                strengthenMixDict[playerId].SetActive(true);
            }
        }

        /// <summary>
        /// Removes the previous result card; a second call finds null and does nothing.
        /// </summary>
        private void ClearUpgradeNewHero()
        {
            if (upgradeNewHero != null)
            {
                GameObject.Destroy(upgradeNewHero);
                upgradeNewHero = null;
            }
        }


        /// <summary>
        /// Strengthen-tab setup, on a real switch only: it enables the common drag camera, shows
        /// the tab's tip and panel and resets it through Tag2Ori.
        /// </summary>
        private void CardStrengthenTagListener()
        {
            if (tagStatus != HeroTag.HeroStrengthen)
            {
                allCardClip.ReSetPosition();
                WindowCommonUI.Instance().ManageCommonDragCamera(Window.HERO, true);
                tagStatus = HeroTag.HeroStrengthen;
                TipsStatus();
                ThreeFuncStatus();
                Tag2Ori();
            }
        }

        /// <summary>
        /// Shows the strengthen confirm with its toggle off, unless the flag has been saved, in
        /// which case it goes straight to the confirm step.
        /// </summary>
        private void StrengthenAlertListener()
        {
            if (!UICommon.LoadAlert(UICommon.SaveFileType.strengthenAlert))
            {
                strengthenTab.confirmAlert.gameObject.SetActive(true);
                strengthenTab.confirmAlert.SetConfirmAlert(Config.Instance().GetTransateConfig("2020042").Description, Config.Instance().GetTransateConfig("2020043").Description, Config.Instance().GetTransateConfig("2040004").Description, Config.Instance().GetTransateConfig("2020044").Description,Config.Instance().GetTransateConfig("2020045").Description);
                strengthenTab.confirmAlert.SetAlertToggle(false);
                WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
                
                
            }
            else
            {
                StrengthenConfimListener();
            }
        }

        /// <summary>
        /// Rechecks gold, since the cost may exceed it, and opens the gold alert instead of
        /// sending. Otherwise it saves the flag if toggled, closes the alert and sends the request
        /// that FusionRsp answers.
        /// </summary>
        private void StrengthenConfimListener()
        {
            if (DataModule.Instance().MySelfDAO.Gold < HeroCardModule.Instance().GetStrengthenCost())
            {
				TipsTextSureCancleNoTitleAlertClose();

				WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(transform, Config.Instance().GetTransateConfig("4010060").Description, gameObject, "TipsTextNoTitleClose", "TipsTextNoTitleMessageGold", Config.Instance().GetTransateConfig("4010054").Description, string.Empty, false);
				WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
                return;
            }
            if (strengthenTab.confirmAlert.toggle.value)
            {
                UICommon.SaveAlertData(UICommon.SaveFileType.strengthenAlert);
            }
            strengthenTab.confirmAlert.gameObject.SetActive(false);

            strengthenTab.ShowConfirmStrengthenInfo();

            HeroCardModule.Instance().FusionHeroReq();
        }



        /// <summary>
        /// Quality toggle handler: "C", "B" and "A" map to data quality 1 to 3 and read that
        /// toggle's state, then select or clear those cards, reapply the remove-levelled filter and
        /// refresh the labels.
        /// </summary>
        private void SelectAllListener(string quality)
        {//toggle 用到的
            List<string> removeQualityList = null;
            switch (quality)
            {
                case "C":
                    removeQualityList = DataModule.Instance().MyHeroDAO.GetHeroListByQuality(1);
                    selectStrengthen = strengthenTab.GetToggleCValue();
                    break;
                case "B":
                    removeQualityList = DataModule.Instance().MyHeroDAO.GetHeroListByQuality(2);
                    selectStrengthen = strengthenTab.GetToggleBValue();
                    break;
                case "A":
                    removeQualityList = DataModule.Instance().MyHeroDAO.GetHeroListByQuality(3);
                    selectStrengthen = strengthenTab.GetToggleAValue();
                    break;
            }



            ChangeSelectStatusByToggle(removeQualityList, selectStrengthen, quality);
            if (strengthenTab.GetRemoveLevelToggle())
            {
                RemoveHaveLevelListener();
            }

            SetStrengthenLabel();
        }

        /// <summary>
        /// One-key add. It builds the selectable cards if none exist, queues every unselected hero
        /// in sortHeroList, then moves the smallest sort names into StrengthenList until five are
        /// added, the cards run out, the queue empties or gold runs short. Finally it confirms the
        /// selection through CardFusionAlertListener.
        /// </summary>
        private void StrengthenAddListener()
        {

            List<HeroDTO> oneKeyAddList = DataModule.Instance().MyHeroDAO.GetHeroListByOneKeyAdd();

            if (strengthenDict.Count == 0)
            {
                HeroCardCanUse(oneKeyAddList);
            }


            foreach (HeroDTO hero in oneKeyAddList)
            {
                SortHeroClass oneKeyHero = new SortHeroClass();
                oneKeyHero.Id = hero.Id;
                oneKeyHero.Name = HeroCardModule.Instance().SortChangeName(oneKeyHero.Id);

                if (!HeroCardModule.Instance().StrengthenList.Contains(oneKeyHero.Id))
                {
                    sortHeroList.Add(oneKeyHero);
                }
            }

            if (sortHeroList.Count > 0)
            {
				int count = 0;
                // An id already selected is dropped from the queue without counting, so the loop
                // still reaches five new picks when enough remain.
                while (count < 5 && count < strengthenDict.Count && sortHeroList.Count > 0)
                {
                    SortHeroClass sx = GetMinIdx(sortHeroList);
                    sortHeroList.Remove(sx);

                    if (HeroCardModule.Instance().StrengthenList.Contains(sx.Id))
                    {
                        continue;
                    }
                    HeroCardModule.Instance().StrengthenList.Add(sx.Id);

                    if (DataModule.Instance().MySelfDAO.Gold < HeroCardModule.Instance().GetStrengthenCost())
                    {
                        HeroCardModule.Instance().StrengthenList.Remove(sx.Id);
                        WindowCommonUI.Instance().TipsScreenCenter(transform, Config.GetTranslateDescription("2020049"), false);
                        break;

                    }

                    count++;
                }
            }
            else
            {
                WindowCommonUI.Instance().TipsScreenCenter(transform, Config.GetTranslateDescription("2020048"), false);
            }


            CardFusionAlertListener();
            strengthenTab.ReSetStrengthenListPanel();
        }

        /// <summary>
        /// Linear scan for the smallest Name using CompareTo, starting from "zzzzzzz"; on ties the
        /// first one wins. At least one name must sort before "zzzzzzz", otherwise idx stays -1.
        /// </summary>
        private SortHeroClass GetMinIdx(List<SortHeroClass> sortHero)
        {
            string minValue = "zzzzzzz";
            string value = "zzzzzzz";
            int idx = -1;
            for (int i = 0; i < sortHero.Count; ++i)
            {
                if (value.CompareTo(sortHero[i].Name) > 0)
                {
                    value = sortHero[i].Name;
                    minValue = sortHero[i].Id;
                    idx = i;
                }
            }
            return sortHero[idx];
        }

        /// <summary>
        /// Opens material selection for main card id. It shows an empty-state label when no other
        /// hero exists. With more than 20 heroes, the first 20 cards are made now and the rest a
        /// frame later; otherwise all are made and sorted at once.
        /// </summary>
        private void StrengthenSelectListener(string id)
        {
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, false);
            strengthenTab.ShowAlertCardFusion(true);
            HeroCardModule.Instance().MainId = id;
            strengthenTab.ReSetToggleABC();
            ClearLastStrengthenList();

            List<HeroDTO> heroCardFusionList = DataModule.Instance().MyHeroDAO.GetHeroListExceptMyself();

            if (heroCardFusionList.Count == 0)
            {
                NoHeroCardCanUse();
                SetStrengthenLabel();
            }
            else
            {
                WindowCommonUI.Instance().TipsScreenCenter(transform, Config.Instance().GetTransateConfig("2020028").Description, false);
                strengthenTab.SetNoCommonTypeLabelActive(false);
                if (heroCardFusionList.Count > 20)
                {
                    CreateStrengthenAllItem(heroCardFusionList);
                }
                else
                {
                    HeroCardCanUse(heroCardFusionList);
                    // Setting false here means StrengthenSortListener's flip leaves the grid with
                    // max2Min true.
                    strengthenTab.FusionGrid.GetComponent<UIGrid>().max2Min = false;
                    StrengthenSortListener();
                    SetStrengthenLabel();
                    updateGrid = true;

                    updateDragPanel = true;
                }
                
            }
        }

        /// <summary>
        /// Called only with more than 20 heroes: the first 20 cards are created at once and the
        /// rest by a coroutine a frame later.
        /// </summary>
        private void CreateStrengthenAllItem(List<HeroDTO> heroList)
        {
            List<HeroDTO> tmpList = new List<HeroDTO>();
            for (int i = 0; i < 20; ++i)
            {
                tmpList.Add(heroList[i]);
            }
            HeroCardCanUse(tmpList);
            updateGrid = true;
            List<HeroDTO> tmpList2 = new List<HeroDTO>();

            for (int i = 20; i < heroList.Count; ++i)
            {
                tmpList2.Add(heroList[i]);
            }
            StartCoroutine("CreateHeroCardCanUse", tmpList2);

        }

        /// <summary>
        /// Second half of the split build, also sorting and refreshing once all cards exist.
        /// </summary>
        IEnumerator CreateHeroCardCanUse(List<HeroDTO> heroList)
        {
            yield return 0;
            HeroCardCanUse(heroList);
            strengthenTab.FusionGrid.GetComponent<UIGrid>().max2Min = false;
            StrengthenSortListener();
            SetStrengthenLabel();
            updateGrid = true;

            updateDragPanel = true;
            StopCoroutine("CreateHeroCardCanUse");
        }

        /// <summary>
        /// Confirms the selection when at least one card is chosen: the alert closes and the chosen
        /// cards are built, the first 20 at once when there are more than 20 and the rest after a
        /// fixed update. The selection cards are destroyed a frame later.
        /// </summary>
        private void CardFusionAlertListener()
        {
            strengthenTab.strengthenListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
            if (HeroCardModule.Instance().StrengthenList.Count < 1)
            {
                return;
            }
            strengthenTab.ShowAlertCardFusion(false);
            WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
            HaveCardCanStrengthen();

            if (HeroCardModule.Instance().StrengthenList.Count > 20)
            {
                List<string> tmpList = new List<string>();
                for (int i = 0; i < 20; ++i)
                {
                    tmpList.Add(HeroCardModule.Instance().StrengthenList[i]);
                }
                CreateLessStrengthenList(tmpList);
                updateGrid = true;
                List<string> tmpList2 = new List<string>();
                for (int i = 20; i < HeroCardModule.Instance().StrengthenList.Count; ++i)
                {
                    tmpList2.Add(HeroCardModule.Instance().StrengthenList[i]);
                }
                StartCoroutine("CreateCanStrengthenList", tmpList2);
            }
            else
            {
                StartCoroutine("CreateCanStrengthenList", HeroCardModule.Instance().StrengthenList);
            }
            StartCoroutine("DestroyStrengthenItem");
            strengthenTab.SetRemoveLevelToggle(false);
        }

        /// <summary>
        /// Creates chosen cards, skipping ids that already have one, so the split build never
        /// duplicates a card.
        /// </summary>
        private void CreateLessStrengthenList(List<string> strengthenList)
        {
            foreach (string id in strengthenList)
            {
                if (!strengthenListDict.ContainsKey(id))
                {
                    HeroDTO hero = DataModule.Instance().MyHeroDAO.GetHeroById(id);
                    BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(hero.ConfigId);
                    GameObject GO = UICommon.CreatePrefab(strengthenTab.strengthenListGrid.transform, cardItem, baseHeroConfig.Sort.ToString(), id, "StrengthenListListener", gameObject);
                    GO.layer = 13;
                    UIZillionaireCommon.SetHalfHeroCard(GO, hero.ConfigId, hero.Level.ToString());
                    strengthenListDict.Add(id, GO);

                    updateGrid = true;
                }
            }
        }



        /// <summary>
        /// Waits for a fixed update, then creates cards for ids not yet shown.
        /// </summary>
        IEnumerator CreateCanStrengthenList(List<string> strengthenList)
        {
            yield return new WaitForFixedUpdate();
            foreach (string id in strengthenList)
            {
                if (!strengthenListDict.ContainsKey(id))
                {
                    HeroDTO hero = DataModule.Instance().MyHeroDAO.GetHeroById(id);
                    BaseHeroConfig baseHeroConfig = Config.Instance().GetBaseHeroConfig(hero.ConfigId);
                    GameObject GO = UICommon.CreatePrefab(strengthenTab.strengthenListGrid.transform, cardItem, baseHeroConfig.Sort.ToString() , id, "StrengthenListListener", gameObject);
                    GO.layer = 13;
                    UIZillionaireCommon.SetHalfHeroCard(GO, hero.ConfigId, hero.Level.ToString());
                    strengthenListDict.Add(id, GO);

                    updateGrid = true;
                }
            }
        }


        /// <summary>
        /// Removing a chosen card puts its id back in sortHeroList so one-key add can pick it
        /// again, and switches to the selection view when nothing is left.
        /// </summary>
        private void StrengthenListListener(string id)//选中的卡牌强化英雄卡片
        {
            RemoveStrengthenSecond(id);
            SortHeroClass cc = new SortHeroClass();
            cc.Id = id;
            cc.Name = HeroCardModule.Instance().SortChangeName(cc.Id);
            sortHeroList.Add(cc);
            if (HeroCardModule.Instance().StrengthenList.Count == 0)
            {
                strengthenTab.ShowSelectCardInfo();
            }
            else
            {
                HaveCardCanStrengthen();
            }
        }

        /// <summary>
        /// Renames the selectable cards by SortChangeName and flips the grid order. The label is
        /// chosen from the direction before the flip; all cards are reactivated and the panel is
        /// reset.
        /// </summary>
        private void StrengthenSortListener()
        {
            //名称 星级  等级
            foreach (string id in strengthenDict.Keys)
            {
                strengthenDict[id].name = HeroCardModule.Instance().SortChangeName(id);
            }

            if (strengthenTab.FusionGrid.GetComponent<UIGrid>().max2Min)
            {
                strengthenTab.SetStrengthenSortLabel(Config.Instance().GetTransateConfig("2020012").Description);
            }
            else
            {
                strengthenTab.SetStrengthenSortLabel(Config.Instance().GetTransateConfig("2020011").Description);
            }

            strengthenTab.FusionGrid.GetComponent<UIGrid>().max2Min = !strengthenTab.FusionGrid.GetComponent<UIGrid>().max2Min;
            SetStrengthenLabel();
            strengthenTab.FusionGrid.GetComponent<GridObjActiveScript>().ActiveAll();
            strengthenTab.fusionPanel.ResetPosition();

            updateGrid = true;
        }

        /// <summary>
        /// Material card click. Levelled cards are ignored while the remove-levelled toggle is on.
        /// A selected card is cleared; an unselected card is added only if gold still covers the
        /// cost including it, otherwise it is taken back out with a tip. (1, 2) only hides the max
        /// marker.
        /// </summary>
        private void StrengthenHeroListener(string id)
        {
            if (strengthenTab.GetRemoveLevelToggle() && DataModule.Instance().MyHeroDAO.GetHeroById(id).Level > 1)
                return;

            if (strengthenDict.ContainsKey(id))
            {
                strengthenTab.FusionGrid.GetComponent<UIGrid>().repositionNow = true;
                PlayerCardHalfScript playerCardHalf = strengthenDict[id].GetComponent<PlayerCardHalfScript>();
                if (playerCardHalf.IsSelected())
                {
                    playerCardHalf.ShowOutLine(false);
                    playerCardHalf.ShowSelectedSprite(false);
                    HeroCardModule.Instance().StrengthenList.Remove(id);
                }
                else
                {
                    HeroCardModule.Instance().StrengthenList.Add(id);


                    if (DataModule.Instance().MySelfDAO.Gold < HeroCardModule.Instance().GetStrengthenCost())
                    {
                        HeroCardModule.Instance().StrengthenList.Remove(id);
                        WindowCommonUI.Instance().TipsScreenCenter(transform, Config.GetTranslateDescription("2020049"), false);
                        SetStrengthenLabel();
                        return;
                    }

                    playerCardHalf.ShowOutLine(true);
                    playerCardHalf.ShowSelectedSprite(true);
                    CheckStrengthenLevelMax(1, 2);
                }

                SetStrengthenLabel();
            }
        }

        #endregion
    }





}
