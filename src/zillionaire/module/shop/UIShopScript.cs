/*
 * Runs the shop window: it builds item rows for the card, clover, gold and diamond sections from
 * mall config, asks the player to confirm a purchase, sends the request, and plays the purchase
 * and card-draw animations. Row objects are cached in dictionaries keyed by mall id, so each
 * section only creates rows it has not created yet, and OnMonoDisable destroys them all. A hero
 * purchase goes BuyListener, then BuyConfirmListener, then ShopModule; the result returns through
 * BuyCardSuccess, which plays an animation, lays out the drawn cards, and lets the player flip
 * them or page on. All animation timing uses Invoke and StartCoroutine with method names given as
 * strings, and DestroyAllAnim and ClearAnim undo that state. Diamonds can also be gifted to a
 * friend, tracked through sendDiamondCount and ShopModule.GiftSendFriendId.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using protocol;
using config;
using zillionaire.uicommon;

namespace zillionaire.module.shop
{
    /// <summary>
    /// 商城Script
    /// </summary>
   public class UIShopScript : AbsUIWindow
   {
        /// <summary>
        /// Signature for OnHome. It takes nothing and returns nothing, so any parameterless void
        /// method can be assigned.
        /// </summary>
        public delegate void BackOperation();

        /// <summary>
        /// Page sizes used by SetCardData. Fewer than maxCardPerPage remaining gives a page of
        /// minCardPerPage cards. minCardPerPage is also the column count of the two-row layout,
        /// because positions use i / minCardPerPage and i % minCardPerPage.
        /// </summary>
        public int minCardPerPage = 5;
        public int maxCardPerPage = 10;

        /// <summary>
        /// Local position of the first card in the two-row layout. posTenXChange steps along a row
        /// and posTenYChange drops one row.
        /// </summary>
        public Vector3 posTenEnd = new Vector3(0, 175, 0);

        public Vector3 posWindowOffset = new Vector3(0, 1000, 0);

        public Vector3 posTenXChange = new Vector3(600, 0, 0);

        public Vector3 posTenYChange = new Vector3(0, -350, 0);

        /// <summary>
        /// Start of the single-row layout, stepped by posFiveXChange per card. With the initializer
        /// values, card index 3 lands at (1800, 0, 0).
        /// </summary>
        public Vector3 posFiveEnd = new Vector3(0, 0, 0);

        public Vector3 posFiveXChange = new Vector3(600, 0, 0);

        public float timeDelayPerCard = .2f;

        /// <summary>
        /// Endpoints of the card flip tween. CardTurnListener swaps them after each flip, so the
        /// next flip runs back the other way. OpenCardBagListener resets them to 0 and 180 degrees
        /// for every new draw.
        /// </summary>
        public Vector3 rotationStart = new Vector3(0f, 0f, 0f);

        public Vector3 rotationEnd = new Vector3(0f, 180f, 0f);

        /// <summary>
        /// True while card portraits are showing. CardTurnListener toggles it, and StartTurn shows
        /// the portrait when it is true and the attribute info when it is false.
        /// </summary>
        private bool turn = true;

        private int infoDepth = 21;

        public GameObject buyDiamondAnim;
        private GameObject buyDiamondInst;

        public GameObject buyGoldAnim;
        private GameObject buyGoldInst;

        public GameObject buyCloverAnim;
        private GameObject buyCloverInst;

        /// <summary>
        /// Seconds before a diamond, gold or clover purchase animation is destroyed and MaskPanel
        /// is turned off again.
        /// </summary>
        public float destroyDelay;

        public Texture animOneTexture;
        public Texture animFiveTexture;
        public Texture animTenTexture;

        public Texture animOneTitleTexture;
        public Texture animOneBodyTexture;

        public Texture animFiveTitleTexture;
        public Texture animFiveBodyTexture;

        public Texture animTenTitleTexture;
        public Texture animTenBodyTexture;

        public Texture animBoxOneTexture;
        public Texture animBoxFiveTexture;
        public Texture animBoxTenTexture;

        /// <summary>
        /// Draw prefabs. The "Less" prefab is used for a single card and the "More" prefab for five
        /// or ten. openCardAnimMoreLizi and openCardAnimMoreYanhua are spawned only in the ten-card
        /// box sequence.
        /// </summary>
        public GameObject openCardAnimLessNum;
        public GameObject openCardAnimMoreNum;
        public GameObject openCardAnimMoreLizi;
        public GameObject openCardAnimMoreYanhua;
        public GameObject turnCardAnimOne;
        public GameObject turnCardAnimFive;
        public GameObject turnCardAnimTen;

        /// <summary>
        /// Delay for a one-card pack draw. At this time the opening instance is destroyed and the
        /// flip starts. The flip itself is destroyed one second later.
        /// </summary>
        public float openCardAnimLessSecond;

        /// <summary>
        /// Same delay for five- and ten-card pack draws. Their flips are destroyed 2 and 4 seconds
        /// after it. For example, a value of 1.5 frees the buttons at 3.5 s for five cards.
        /// </summary>
        public float openCardAnimMoreSecond;

        public float turnCardAnimOneSecond;

        public float turnCardAnimFiveSecond;

        public float turnCardAnimTenSecond;

        /// <summary>
        /// Live instances of the spawned prefabs. Each Destroy method checks its field for null
        /// first, so calling it before anything was spawned does nothing.
        /// </summary>
        private GameObject openCardAnimLessInst;
        private GameObject openCardAnimMoreInst;
        private GameObject openCardAnimLiziInst;
        private GameObject openCardAnimYanhuaInst;
        private GameObject turnCardAnimOneInst;
        private GameObject turnCardAnimFiveInst;
        private GameObject turnCardAnimTenInst;

        public Transform animParent;

        public GameObject openCardBoxAnim;
        public GameObject posCardBoxAnimOne;
        public GameObject posCardBoxAnimFive;
        public GameObject posCardBoxAnimTen;
        public GameObject turnCardBoxAnimOne;
        public GameObject turnCardBoxAnimFive;
        public GameObject turnCardBoxAnimTen;

        private GameObject openCardBoxInst;
        private GameObject posCardBoxAnimOneInst;
        private GameObject posCardBoxAnimFiveInst;
        private GameObject posCardBoxAnimTenInst;
        private GameObject turnCardBoxAnimOneInst;
        private GameObject turnCardBoxAnimFiveInst;
        private GameObject turnCardBoxAnimTenInst;

        /// <summary>
        /// startPosChange is when the box-opening instance is removed and the single flip or the
        /// position-change step begins. startTurnCard is when the five- and ten-card box flips
        /// start. Box flips are destroyed at startTurnCard + 1 for one card and startTurnCard + 2
        /// otherwise.
        /// </summary>
        public float startPosChange;
        public float startTurnCard;

        /// <summary>
        /// When this is null, Home pushes Window.MAIN. Either way, Home clears ShopModule's
        /// FunEnter afterwards.
        /// </summary>
        public BackOperation OnHome;//设置Home返回时跳转至Main之外的页面

        public GameObject lightPrefab;

        /// <summary>
        /// Instance() returns this field unchanged, so callers get null until it has been assigned.
        /// </summary>
        public static UIShopScript inst = null;

        /// <summary>
        /// Drawn cards not yet laid out. OpenCardBagListener sets it to the draw size and each
        /// SetCardData page subtracts its card count. CardShowNextCloseListener checks it to decide
        /// whether another page follows.
        /// </summary>
        private int haveNextCard;

        /// <summary>
        /// Running count of cards laid out during the current draw. ClearAnim resets it to 0.
        /// </summary>
        private int startShow;

        /// <summary>
        /// Heroes from the latest card purchase. BuyCardSuccess sets it before OpenCardBagListener
        /// and the layout methods read it.
        /// </summary>
        private List<HeroDTO> buyHeroList;

        public GameObject APGfx;

        public GameObject SGfx;

        public GameObject ExpGfx;

        /// <summary>
        /// 1-based position of the card CardTurnDone activated last. BuyCardSuccess resets it to 0.
        /// </summary>
        private int cardIdx;

        /// <summary>
        /// turnId is the snapshot of cardRoleDict keys, in enumeration order, taken by
        /// CardTurnListener. idxTurn is the index of the next key StartTurn processes.
        /// </summary>
        private string[] turnId;
        private int idxTurn;
        /// <summary>
        /// Diamonds (Count + Bonus) of the item picked in SendGiftListener. SendGiftToFriend checks
        /// it against the balance, and SendGiftRsp resets it to 0.
        /// </summary>
        private int sendDiamondCount;

        public GameObject buyCardItemPrefab;
        public GameObject buyCloverItemPrefab;
        public GameObject buyGoldItemPrefab;
        public GameObject buyDiamondItemPrefab;
        
        public GameObject cardRoleItemPrefab;

        public GameObject friendPrefab;

        public UIBottomAddScript bottomAddScript;//底部显示

        /// <summary>
        /// Filled from config in OnMonoEnable.
        /// </summary>
        private int cardCount;
        private int cloverCount;
        private int goldCount;
        private int diamondCount;

        //底部按钮
        public UILabel diamondFalseLabel;
        public GameObject diamondBtn;

        public GameObject Top;
        public GameObject Effect;

        //发送礼物选择好友
        public ShopGiftScript sendGiftPanel;

        //具体购买物品界面
        public ShopBuyEveryScript buyEveryPanel;

        //抽卡界面(下一个 显示卡 回到卡 )
        public ShopShowNextScript showNextPanel;

        public GameObject helpPanel;//帮助

        public ShopHelpScript shopHelpScript;

        public GameObject MaskPanel;

        //四个界面
        public GameObject BuyCardPanel;
        public GameObject BuyCloverPanel;
        public GameObject BuyDiamondPanel;
        public GameObject BuyGoldPanel;
        public GameObject BuyMainPanel;
        public GameObject MaxCardPanel;

        public GameObject ButtonHelp;
        public GameObject ButtonHelpText;

        /// <summary>
        /// Friend rows keyed by user id. SendGiftListener only creates rows for ids not already
        /// present, so reopening the gift panel does not duplicate them.
        /// </summary>
        private Dictionary<string, GameObject> friendDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Mall rows keyed by mall id, one dictionary per section. Each jump listener skips ids
        /// already present, and OnMonoDisable destroys and clears all four.
        /// </summary>
        private Dictionary<string, GameObject> cardDict = new Dictionary<string, GameObject>();

        private Dictionary<string, GameObject> cloverDict = new Dictionary<string, GameObject>();

        private Dictionary<string, GameObject> goldDict = new Dictionary<string, GameObject>();

        private Dictionary<string, GameObject> diamondDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Drawn card objects keyed by their index as a string ("0" to "9"). The dictionary is
        /// emptied before each new page so the same keys can be added again.
        /// </summary>
        private Dictionary<string, GameObject> cardRoleDict = new Dictionary<string, GameObject>();

        /// <summary>
        /// Spawns the diamond animation under animParent at the origin and full scale.
        /// DestroyDiamondAnim is scheduled after destroyDelay and also removes the click mask. The
        /// gold and clover versions below differ only in prefab and field.
        /// </summary>
        private void BuyDiamondAnim()
        {
            buyDiamondInst = UICommon.CreatePrefabOri(animParent, buyDiamondAnim, "diamondAnim");
            buyDiamondInst.transform.localScale = Vector3.one;
            buyDiamondInst.transform.localPosition = Vector3.zero;
            // Invoke finds the method by this string, so renaming DestroyDiamondAnim without
            // updating the string stops the cleanup and leaves MaskPanel active.
            Invoke("DestroyDiamondAnim", destroyDelay);
        }

        private void BuyGoldAnim()
        {
            buyGoldInst = UICommon.CreatePrefabOri(animParent, buyGoldAnim, "goldAnim");
            buyGoldInst.transform.localScale = Vector3.one;
            buyGoldInst.transform.localPosition = Vector3.zero;
            Invoke("DestroyGoldAnim", destroyDelay);
        }

        private void BuyCloverAnim()
        {
            buyCloverInst = UICommon.CreatePrefabOri(animParent, buyCloverAnim, "cloverAnim");
            buyCloverInst.transform.localScale = Vector3.one;
            buyCloverInst.transform.localPosition = Vector3.zero;
            Invoke("DestroyCloverAnim", destroyDelay);
        }

        /// <summary>
        /// MaskPanel blocks clicks while an animation runs. BuyConfirmListener and BuyCardSuccess
        /// turn it on; the Destroy*Anim callbacks and ClearAnim turn it off.
        /// </summary>
        private void AnimCanNotClick()
        {
            MaskPanel.SetActive(true);
        }

        private void AnimCanClick()
        {
            MaskPanel.SetActive(false);
        }

        private void DestroyDiamondAnim()
        {
            if (buyDiamondInst != null)
            {
                Destroy(buyDiamondInst);
            }
            AnimCanClick();
        }

        private void DestroyGoldAnim()
        {
            if (buyGoldInst != null)
            {
                Destroy(buyGoldInst);
            }
            AnimCanClick();
        }

        private void DestroyCloverAnim()
        {
            if (buyCloverInst != null)
            {
                Destroy(buyCloverInst);
            }
            AnimCanClick();
        }

        /// <summary>
        /// Pack-opening sequence for non-box card purchases, driven only by Invoke at fixed
        /// offsets. Only counts of 1, 5 and 10 are handled; any other count plays just the tear
        /// sound. Each branch spawns the opening prefab with its textures, then at the opening
        /// delay destroys it and starts the flip. A later call destroys the flip and re-enables the
        /// show-next buttons.
        /// </summary>
        private void OpenCardAnim(List<HeroDTO> heroList)
        {
            // The tear sound is scheduled for every count, before the switch.
            Invoke("PlayTearCardSound", 0.42f);
            switch (heroList.Count)
            {
                case 1:
                    openCardAnimLessInst = UICommon.CreatePrefabOri(animParent, openCardAnimLessNum, "openCardAnimLess");
                    openCardAnimLessInst.GetComponent<AnimSetTextureScript>().SetTexture(animOneTexture, animOneBodyTexture, animOneTitleTexture);
                    openCardAnimLessInst.transform.localPosition = Vector3.zero;
                    Invoke("DestroyAnimLess", openCardAnimLessSecond);
                    Invoke("TurnCardAnimOne", openCardAnimLessSecond);
                    Invoke("DestroyTurnCardOne", openCardAnimLessSecond + 1f);
                    Invoke("PlayFlyOneCardSound", 1f);
                    break;
                case 5:
                    openCardAnimMoreInst = UICommon.CreatePrefabOri(animParent, openCardAnimMoreNum, "openCardAnimMore");
                    openCardAnimMoreInst.GetComponent<AnimSetTextureScript>().SetTexture(animFiveTexture, animFiveBodyTexture, animFiveTitleTexture);
                    openCardAnimMoreInst.transform.localPosition = Vector3.zero;
                    Invoke("DestroyAnimMore", openCardAnimMoreSecond);
                    Invoke("TurnCardAnimFive", openCardAnimMoreSecond);
                    Invoke("DestroyTurnCardFive", openCardAnimMoreSecond + 2f);
                    Invoke("PlayFlyFiveCardSound", 1f);
                    break;
                case 10:
                    openCardAnimMoreInst = UICommon.CreatePrefabOri(animParent, openCardAnimMoreNum, "openCardAnimMore");
                    openCardAnimMoreInst.GetComponent<AnimSetTextureScript>().SetTexture(animTenTexture, animTenBodyTexture, animTenTitleTexture);
                    openCardAnimMoreInst.transform.localPosition = Vector3.zero;
                    Invoke("DestroyAnimMore", openCardAnimMoreSecond);
                    Invoke("TurnCardAnimTen", openCardAnimMoreSecond);
                    Invoke("DestroyTurnCardTen", openCardAnimMoreSecond + 4f);
                    // The ten-card draw reuses the five-card fly sound.
                    Invoke("PlayFlyFiveCardSound", 1f);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The sound methods look up a key in Config and play it through GameBeh. Each is its own
        /// named method so that Invoke and PlaySoundEffect can schedule it by name.
        /// </summary>
        private void PlayTearCardSound()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0047"));
        }

        private void PlayFlyOneCardSound()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0041"));
        }

        private void PlayFlyFiveCardSound()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0048"));
        }

        private void PlayCardFallSound()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0042"));
        }

        /// <summary>
        /// Box version of the draw, chosen by BuyCardSuccess when ShopModule reports a box
        /// purchase. The opening sound plays at once. At startPosChange the box instance is removed
        /// and either the single flip (one card) or the position-change step (five or ten) begins.
        /// Five and ten then flip at startTurnCard. Position-change instances are removed at a
        /// fixed 5 s, whatever the other delays are.
        /// </summary>
        public void OpenCardBoxAnim(List<HeroDTO> heroList)
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0039"));

            switch (heroList.Count)
            {
                case 1:
                    openCardBoxInst = UICommon.CreatePrefabOri(animParent, openCardBoxAnim, "openCardBoxAnim");
                    openCardBoxInst.GetComponent<AnimOpenBoxSetTextureScript>().SetTexture(animBoxOneTexture);
                    openCardBoxInst.transform.localPosition = new Vector3(-45, 0, 0);
                    Invoke("DestroyOpenCardBoxAnim", startPosChange);
                    Invoke("TurnCardBoxAnimOne", startPosChange);
                    // The single flip starts at startPosChange but is destroyed at startTurnCard +
                    // 1, so it lives startTurnCard + 1 - startPosChange seconds. For example, 1.5
                    // and 1 give 1.5 s.
                    Invoke("DestroyTurnCardBoxOne", startTurnCard + 1);
                    break;
                case 5:
                    openCardBoxInst = UICommon.CreatePrefabOri(animParent, openCardBoxAnim, "openCardBoxAnim");
                    openCardBoxInst.GetComponent<AnimOpenBoxSetTextureScript>().SetTexture(animBoxFiveTexture);
                    openCardBoxInst.transform.localPosition = new Vector3(0, 0, 0);
                    Invoke("DestroyOpenCardBoxAnim", startPosChange);
                    Invoke("PosChangeAnimFive", startPosChange);
                    Invoke("DestroyPosAnimFive", 5f);
                    Invoke("TurnCardBoxAnimFive", startTurnCard);
                    Invoke("DestroyTurnCardBoxFive", startTurnCard + 2);
                    break;
                case 10:
                    openCardBoxInst = UICommon.CreatePrefabOri(animParent, openCardBoxAnim, "openCardBoxAnim");
                    openCardBoxInst.GetComponent<AnimOpenBoxSetTextureScript>().SetTexture(animBoxTenTexture);
                    openCardBoxInst.transform.localPosition = Vector3.zero;
                    Invoke("DestroyOpenCardBoxAnim", startPosChange);
                    Invoke("PosChangeAnimTen", startPosChange);
                    Invoke("DestroyPosAnimTen", 5f);
                    Invoke("TurnCardBoxAnimTen", startTurnCard);
                    // Particles appear at 1.5 s and fireworks 1.3 s after the flip starts. This
                    // sequence never removes them; ClearAnim or DestroyAllAnim does.
                    Invoke("ShowLizi", 1.5f);
                    Invoke("ShowYanHua", startTurnCard + 1.3f);
                    Invoke("DestroyTurnCardBoxTen", startTurnCard + 2);
                    break;
                default:
                    break;
            }
        }

        private void PlayCardRotationSound()
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0040"));
        }

        /// <summary>
        /// The instance is kept in a field so DestroyShowLizi can find and remove it later.
        /// </summary>
        private void ShowLizi()
        {
            openCardAnimLiziInst = UICommon.CreatePrefabOri(animParent, openCardAnimMoreLizi, "Lizi");
            openCardAnimLiziInst.transform.localPosition = Vector3.zero;
        }

        private void ShowYanHua()
        {
            openCardAnimYanhuaInst = UICommon.CreatePrefabOri(animParent, openCardAnimMoreYanhua, "Yanhua");
            openCardAnimYanhuaInst.transform.localPosition = Vector3.zero;
        }

        public void DestroyShowLizi()
        {
            if (openCardAnimLiziInst != null)
            {
                Destroy(openCardAnimLiziInst);
            }
        }

        public void DestroyShowYanhua()
        {
            if (openCardAnimYanhuaInst != null)
            {
                Destroy(openCardAnimYanhuaInst);
            }
        }

        public void DestroyAnimLess()
        {
            if (openCardAnimLessInst != null)
            {
                Destroy(openCardAnimLessInst);
            }
        }

        public void DestroyAnimMore()
        {
            if (openCardAnimMoreInst != null)
            {
                Destroy(openCardAnimMoreInst);
            }
        }

        /// <summary>
        /// Places the single flip at a fixed offset and plays the fall sound once directly. The
        /// five- and ten-card flips instead schedule one sound per child effect.
        /// </summary>
        public void TurnCardAnimOne()
        {
            turnCardAnimOneInst = UICommon.CreatePrefabOri(animParent, turnCardAnimOne, "turnCardAnimOne");
            turnCardAnimOneInst.transform.localPosition = new Vector3(60, -200, 0);
            PlayCardFallSound();
        }

        /// <summary>
        /// Re-enables the show-next buttons even when nothing was spawned. Because of this,
        /// ClearAnim and DestroyAllAnim also unlock those buttons when they call it.
        /// </summary>
        public void DestroyTurnCardOne()
        {
            if (turnCardAnimOneInst != null)
            {
                Destroy(turnCardAnimOneInst);
            }
            NextButtonCanClick();
        }

        private void TurnCardAnimFive()
        {
            turnCardAnimFiveInst = UICommon.CreatePrefabOri(animParent, turnCardAnimFive, "turnCardAnimFive");
            turnCardAnimFiveInst.transform.localPosition = Vector3.zero;
            PlaySoundEffect(turnCardAnimFiveInst, "PlayCardFallSound");
        }

        public void DestroyTurnCardFive()
        {
            if (turnCardAnimFiveInst != null)
            {
                Destroy(turnCardAnimFiveInst);
            }
            NextButtonCanClick();
        }

        private void TurnCardAnimTen()
        {
            turnCardAnimTenInst = UICommon.CreatePrefabOri(animParent, turnCardAnimTen, "turnCardAnimTen");
            turnCardAnimTenInst.transform.localPosition = Vector3.zero;
            PlaySoundEffect(turnCardAnimTenInst, "PlayCardFallSound");
        }

       public void DestroyTurnCardTen()
        {
            if (turnCardAnimTenInst != null)
            {
                Destroy(turnCardAnimTenInst);
            }
            NextButtonCanClick();
        }

        /// <summary>
        /// Reads the GFXCompositionBeh child list of a spawned animation and schedules soundName
        /// once per child at that child's delay. For example, delays of 0, 0.2 and 0.4 give three
        /// plays in step with the cards. The object must carry GFXCompositionBeh, or the member
        /// access on the null GetComponent result throws.
        /// </summary>
        private void PlaySoundEffect(GameObject aniGameObj,string soundName)
        {
            List<GFXData> aniGFXChildList = GetGfxDataList(aniGameObj);
            for (int i = 0; i < aniGFXChildList.Count; i++)
            {
                Invoke(soundName, aniGFXChildList[i].delay);
            }
        }

        private void PosChangeAnimFive()
        {
            posCardBoxAnimFiveInst = UICommon.CreatePrefabOri(animParent, posCardBoxAnimFive, "posCardBoxAnimFive");
            posCardBoxAnimFiveInst.transform.localPosition = new Vector3(-45, 0, 0);
        }

        private void PosChangeAnimTen()
        {
            posCardBoxAnimTenInst = UICommon.CreatePrefabOri(animParent, posCardBoxAnimTen, "posCardBoxAnimTen");
            posCardBoxAnimTenInst.transform.localPosition = new Vector3(-80, 0, 0);
        }

        /// <summary>
        /// Returns the childGFXList field of the object's GFXCompositionBeh.
        /// </summary>
        private List<GFXData> GetGfxDataList(GameObject gfx)
        {
            List<GFXData> list = gfx.GetComponent<GFXCompositionBeh>().childGFXList;
            return list;
        }

        private void TurnCardBoxAnimOne()
        {
            turnCardBoxAnimOneInst = UICommon.CreatePrefabOri(animParent, turnCardBoxAnimOne, "turnCardBoxAnimOne");
            turnCardBoxAnimOneInst.transform.localPosition = new Vector3(0, -55, 0);
            PlayCardRotationSound();
        }

        private void TurnCardBoxAnimFive()
        {
            turnCardBoxAnimFiveInst = UICommon.CreatePrefabOri(animParent, turnCardBoxAnimFive, "turnCardBoxAnimFive");
            turnCardBoxAnimFiveInst.transform.localPosition = new Vector3(-45, 0, 0);
            PlaySoundEffect(turnCardBoxAnimFiveInst, "PlayCardRotationSound");
        }

        private void TurnCardBoxAnimTen()
        {
            turnCardBoxAnimTenInst = UICommon.CreatePrefabOri(animParent, turnCardBoxAnimTen, "turnCardBoxAnimTen");
            turnCardBoxAnimTenInst.transform.localPosition = Vector3.zero;
            PlaySoundEffect(turnCardBoxAnimTenInst, "PlayCardRotationSound");
        }

        /// <summary>
        /// Toggles the colliders of the next, turn and return buttons on showNextPanel.
        /// BuyConfirmListener disables them before a hero request, and every flip cleanup enables
        /// them again.
        /// </summary>
        private void NextButtonCanClick()
        {
            showNextPanel.SetCardNextBtnCollider(true);
            showNextPanel.SetCardTurnBtnCollider(true);
            showNextPanel.SetReturnRoleBtnCollider(true);
        }

        private void NextButtonCanNotClick()
        {
            showNextPanel.SetCardNextBtnCollider(false);
            showNextPanel.SetCardTurnBtnCollider(false);
            showNextPanel.SetReturnRoleBtnCollider(false);
        }

        public void DestroyOpenCardBoxAnim()
        {
            if (openCardBoxInst != null)
            {
                Destroy(openCardBoxInst);
            }
        }

        public void DestroyTurnCardBoxOne()
        {
            if (turnCardBoxAnimOneInst != null)
            {
                Destroy(turnCardBoxAnimOneInst);
            }
            NextButtonCanClick();
        }

        public void DestroyTurnCardBoxFive()
        {
            if (turnCardBoxAnimFiveInst != null)
            {
                Destroy(turnCardBoxAnimFiveInst);
            }
            NextButtonCanClick();
        }

        public void DestroyTurnCardBoxTen()
        {
            if (turnCardBoxAnimTenInst != null)
            {
                Destroy(turnCardBoxAnimTenInst);
            }
            NextButtonCanClick();
        }

        public void DestroyPosAnimFive()
        {
            if (posCardBoxAnimFiveInst != null)
            {
                Destroy(posCardBoxAnimFiveInst);
            }
        }

        public void DestroyPosAnimTen()
        {
            if (posCardBoxAnimTenInst != null)
            {
                Destroy(posCardBoxAnimTenInst);
            }
        }

        /// <summary>
        ///销毁抽卡动画
        ///</summary>
        public void DestroyAllAnim()
        {
            DestroyShowLizi();
            DestroyShowYanhua();
            DestroyAnimLess();
            DestroyAnimMore();
            DestroyTurnCardOne();
            DestroyTurnCardFive();
            DestroyTurnCardTen();
            DestroyOpenCardBoxAnim();
            DestroyTurnCardBoxOne();
            DestroyTurnCardBoxFive();
            DestroyTurnCardBoxTen();
            DestroyPosAnimFive();
            DestroyPosAnimTen();
            CancelInvoke("TurnCardAnimOne");
            CancelInvoke("PlayFlyOneCardSound");
            CancelInvoke("TurnCardAnimFive");
            CancelInvoke("PlayFlyFiveCardSound");
            CancelInvoke("TurnCardAnimTen");
            CancelInvoke("TurnCardBoxAnimOne");
            CancelInvoke("PosChangeAnimFive");
            CancelInvoke("TurnCardBoxAnimFive");
            CancelInvoke("PosChangeAnimTen");
            CancelInvoke("TurnCardBoxAnimTen");
            CancelInvoke("ShowLizi");
            CancelInvoke("ShowYanHua");
        }

        /// <summary>
        /// From a section panel, returns to the shop main panel. ReturnShopMain clears FunEnter so
        /// GoShopMain does not jump straight back into the section. From the main panel, pops this
        /// window.
        /// </summary>
        private void Back()
        {
            if (!BuyMainPanel.activeSelf)
            {
                //返回到商城主界面
                ReturnShopMain();
            }
            else
            {
                WindowManagerBeh.Instance().PopWindow();
            }
        }

        //切换到主界面
        private void Home()
        {
            // The callback, when set, replaces the default push of the main window.
            if (OnHome == null)
            {
                WindowManagerBeh.Instance().PushWindow(Window.MAIN);
            }
            else
            {
                OnHome();
            }
            ShopModule.Instance().FunEnter = Enter.Null;
        }

        private void ReturnShopMain()
        {
            ShopModule.Instance().FunEnter = Enter.Null;
            GoShopMain();
        }

        /// <summary>
        /// Layout for a single card: one card under the card grid with portrait and info hidden,
        /// the rotation tween off, placed at a fixed position under key "0". haveNextCard becomes
        /// 0, so the return-to-role button shows and closing ends the draw.
        /// </summary>
        private void SetOnlyCardData()
        {
            GameObject go = UICommon.CreatePrefabOri(showNextPanel.GetCardCridTranform(), cardRoleItemPrefab, "CardRoleItem");

            CardRoleItemScript beh = go.GetComponent<CardRoleItemScript>();
            beh.ShowSelf(false);
            beh.ShowInfo(false);

            UICommon.DisableTween(go, TweenType.Rotation);

            SetBuyCardDetail(go, buyHeroList[0].Id);

            beh.SetLocalPos(new Vector3(580,-250,0));

            cardRoleDict.Add("0", go);

            haveNextCard = 0;

            SetBottomButtonStatus(0);
        }

        /// <summary>
        /// Activates the next card in cardRoleDict enumeration order, cycling through them. The
        /// running idx starts at 1 to match the 1-based cardIdx. For example, with 10 cards and
        /// cardIdx at 10, cardIdx resets to 0, becomes 1, and the first key's object is activated.
        /// </summary>
        public void CardTurnDone()
        {
            int idx = 1;

            if (cardIdx >= buyHeroList.Count)
            {
                cardIdx = 0;
            }

            cardIdx++;

            foreach (string id in cardRoleDict.Keys)
            {
                if (idx == cardIdx)
                {
                    cardRoleDict[id].SetActive(true);
                    break;
                }
                idx++;
            }
        }
        

        /// <summary>
        /// Lays out one page of drawn cards. The count is minCardPerPage unless at least
        /// maxCardPerPage cards remain. With the default fields, 10 drawn gives 10 cards in two
        /// rows of five and leaves haveNextCard at 0, and 5 drawn gives one row of 5.
        /// </summary>
        private void SetCardData()
        {
            int showCardNum = (haveNextCard < maxCardPerPage) ? minCardPerPage : maxCardPerPage;//现在显示几张卡

            for (int i = 0; i < showCardNum; i++)
            {
                GameObject go = UICommon.CreatePrefabOri(showNextPanel.GetCardCridTranform(), cardRoleItemPrefab, "CardRoleItem");

                CardRoleItemScript beh = go.GetComponent<CardRoleItemScript>();
                beh.ShowSelf(false);
                beh.ShowInfo(false);

                UICommon.DisableTween(go, TweenType.Rotation);

                if (showCardNum > minCardPerPage)
                {
                    // Row is i / minCardPerPage and column is i % minCardPerPage. For i = 7 with
                    // the initializer values: (0, -350, 0) * 1 + (0, 175, 0) + (600, 0, 0) * 2 =
                    // (1200, -175, 0).
                    beh.SetLocalPos((posTenYChange * (i / minCardPerPage)) + posTenEnd + (posTenXChange * (i % minCardPerPage)));
                }
                else
                {
                    beh.SetLocalPos(posFiveXChange * i + posFiveEnd);
                }

                // Cards take heroes from buyHeroList by page-relative index i.
                SetBuyCardDetail(go, buyHeroList[i].Id);

                // Dictionary.Add throws on a duplicate key, so cardRoleDict must be cleared before
                // another page. CardShowNextCloseListener and ClearAnim do that.
                cardRoleDict.Add(i.ToString(), go);
            }
            haveNextCard -= showCardNum;
            startShow += showCardNum;
            // Passing the remaining count means the return-to-role button shows only once no cards
            // remain.
            SetBottomButtonStatus(haveNextCard);
        }

        /// <summary>
        /// Fills one card face from the hero's config. The effect is chosen by type and quality:
        /// type -1 gets ExpGfx, quality 4 gets APGfx, quality 5 gets SGfx, anything else none. Each
        /// displayed ability sets a label and a bar. Every leftover info slot gets the label "EP"
        /// and an empty bar.
        /// </summary>
        private void SetBuyCardDetail(GameObject cardRole,string id)
        {
            CardRoleItemScript beh = cardRole.GetComponent<CardRoleItemScript>();
            //设置卡牌信息
            UIZillionaireCommon.SetHalfHeroCard(beh.portrait, DataModule.Instance().MyHeroDAO.GetHeroById(id).ConfigId ,"1");

            Transform[] cardInfo = cardRole.GetComponent<ChildrenReference>().cardInfo;

            HeroDTO hero = DataModule.Instance().MyHeroDAO.GetHeroById(id);
            int level = hero.Level;
            List<HeroDisplayAbilitySubConfig> list = Config.Instance().GetBaseHeroConfig(hero.ConfigId).DisplayAbilityList;
            int heroLevel = Config.Instance().GetBaseHeroConfig(hero.ConfigId).GrowLevel;

            //如果配置表中为经验
            if (Config.Instance().GetBaseHeroConfig(hero.ConfigId).Type == -1)
            {
                beh.SetGfx(ExpGfx);
            }
            else
            {
                switch (Config.Instance().GetBaseHeroConfig(hero.ConfigId).Quality)
                {
                    case 4:
                        beh.SetGfx(APGfx);
                        break;
                    case 5:
                        beh.SetGfx(SGfx);
                        break;
                    default:
                        break;
                }
            }

            for (int i = 0; i < list.Count; i++)
            {
                cardInfo[i].Find("Label").GetComponent<UILabel>().text = Config.Instance().GetAbilityConfig(list[i].Type).Abb;
                // The bar is the ability's number at the hero's level divided by HeroSliderMax.
                // For example, Number[level - 1] = 60 with HeroSliderMax 200 gives 0.3. Level 1
                // reads Number[0]. cardInfo must have at least list.Count slots.
                cardInfo[i].Find("Progress Bar").GetComponent<UISlider>().value = list[i].Number[level - 1] / (float)Config.Instance().GetConfigDoubleValue("HeroSliderMax");

                // The info sprite depends only on quality but is set inside the loop, so it is
                // written once per ability with the same result. A hero with no display abilities
                // gets no info sprite.
                switch (Config.Instance().GetBaseHeroConfig(hero.ConfigId).Quality)
                {
                    case 1:
                        beh.SetInfoSprite("CInfo");
                        break;
                    case 2:
                        beh.SetInfoSprite("BInfo");
                        break;
                    case 3:
                        beh.SetInfoSprite("AInfo");
                        break;
                    case 4:
                        beh.SetInfoSprite("APInfo");
                        break;
                    case 5:
                        beh.SetInfoSprite("SInfo");
                        break;
                }
            }

            // Starts at list.Count so only slots without an ability are reset.
            for (int i = list.Count; i < cardInfo.Length; i++)
            {
                cardInfo[i].Find("Label").GetComponent<UILabel>().text = "EP";
                cardInfo[i].Find("Progress Bar").GetComponent<UISlider>().value = 0;
            }
        }

        /// <summary>
        /// Each call handles the next key in turnId, showing the portrait when turn is true and the
        /// attribute info otherwise. When the last card is done, the turn button's collider comes
        /// back on. CardTurnListener schedules one call per card, all 0.3 s after starting 0.2 s
        /// rotations, so the face swaps after the rotation.
        /// </summary>
        private void StartTurn()
        {
            if (cardRoleDict[turnId[idxTurn]].GetComponent<CardRoleItemScript>() != null)
            {
                cardRoleDict[turnId[idxTurn]].GetComponent<CardRoleItemScript>().ShowPortait(turn);
                cardRoleDict[turnId[idxTurn]].GetComponent<CardRoleItemScript>().ShowInfo(!turn);

                idxTurn++;
                if (idxTurn == turnId.Length)
                {
                    showNextPanel.SetCardTurnBtnCollider(true);
                }
            }
        }

        /// <summary>
        /// Always sets the next button to "yellowBtn". The return-to-role button shows only when
        /// cardNum is 0 or less.
        /// </summary>
        public void SetBottomButtonStatus(int cardNum)
        {
            showNextPanel.SetCardNextBtnSprite("yellowBtn");
            if (cardNum > 0)
            {
                showNextPanel.ShowReturnRoleBtn(false);
            }
            else
            {
                showNextPanel.ShowReturnRoleBtn(true);
            }
        }

        /// <summary>
        /// Runs 1.5 s after the layout. It shows the show-next panel with its buttons, title and
        /// tips hidden; the bottom coroutines bring the buttons back at 3 s.
        /// </summary>
        private void CardDown()
        {
            showNextPanel.ShowSlef(true);
            showNextPanel.ShowCardButton(false);
            showNextPanel.SetCardTitleActive(false, new Vector3(0, 0, 0));
            showNextPanel.SetCardTips(string.Empty, new Vector3(0, 0, 0));
        }

        /// <summary>
        /// Entry point after a hero purchase succeeds. It plays the box or pack animation and
        /// raises the click mask. It stores the heroes, which must happen before
        /// OpenCardBagListener reads buyHeroList, and then builds the card layout.
        /// </summary>
        public void BuyCardSuccess( List<HeroDTO> heroList)
        {
            this.cardIdx = 0;
            if (ShopModule.Instance().IsBuyCardBox())
            {
                OpenCardBoxAnim(heroList);
            }
            else
            {
                OpenCardAnim(heroList);
            }

            // The mask stays up until ClearAnim runs when the draw closes.
            MaskPanel.SetActive(true);

            buyHeroList = heroList;

            OpenCardBagListener(string.Empty);
        }

        /// <summary>
        /// 跳转四叶草购买
        /// </summary>
        public void BuyCloverJumpListener()
        {
            // Switches from the main panel to the clover section, with the help button and text
            // shown and the diamond tips hidden. It creates a row for each clover mall id not yet
            // in cloverDict, then repositions the grid.
            shopHelpScript.ShowBtnHelp(true);
            shopHelpScript.ShowBtnHelpText(true);
            ButtonHelp.SetActive(true);
            ButtonHelpText.SetActive(true);

            buyEveryPanel.ShowSelf(true);

            BuyCloverPanel.SetActive(true);
            BuyMainPanel.SetActive(false);

            buyEveryPanel.SetDiamondTipsLabel(false, string.Empty);

            Dictionary<string, MallConfig> cloverMall = DataModule.Instance().MyShopDAO.GetCloverMall();

            foreach (string id in cloverMall.Keys)
            {
                if (!cloverDict.ContainsKey(id))
                {
                    // The row is named from MallConfig.Position and receives the id, the string
                    // "BuyListener" and this GameObject. That string must match the method name if
                    // BuyListener is renamed.
                    GameObject tmpGO = UICommon.CreatePrefab(buyEveryPanel.buyCloverGrid.transform, buyCloverItemPrefab, cloverMall[id].Position.ToString(), id, "BuyListener", this.gameObject);
                    ShopItemScript beh = tmpGO.GetComponent<ShopItemScript>();

                    // "#" in the configured name is replaced by the formatted item count.
                    beh.SetNameLabel(cloverMall[id].Name.Replace("#", UIZillionaireCommon.GetFormatNumber(cloverMall[id].Count)));
                    beh.SetCostLabel(cloverMall[id].ConsumeNumber.ToString());
                    if (cloverMall[id].Hot == 0)
                    {
                        beh.ShowHotSprite(false);
                    }
                    else
                    {
                        beh.ShowHotSprite(true);
                    }

                    // A row shows the gift sprite and bonus label only when Bonus is above 0;
                    // otherwise the label is hidden.
                    beh.ShowSendGiftSprite(cloverMall[id].Bonus > 0);
                    if (cloverMall[id].Bonus > 0)
                    {
                        beh.SetSendGiftLabel(Config.GetTranslateDescription("5000027"), cloverMall[id].Bonus.ToString());
                    }
                    else
                    {
                        beh.ShowSendGiftLabel(false);
                    }

                    beh.SetShowPicSprite(cloverMall[id].ResourceID);
                    beh.SetCostTypeSprite(CostType(id));

                    cloverDict.Add(id, tmpGO);
                }
            }

            //重新设置位置
            buyEveryPanel.RepositionBuyCloverGrid();
        }

        /// <summary>
        /// Diamond section. The first-charge tips show while fewer diamond items have been charged
        /// than exist; for example 4 of 6 shows them and 6 of 6 hides them. Every new row is also
        /// registered in ShopModule.DiamondItemDic, which OnMonoEnable clears, unless that id is
        /// already there.
        /// </summary>
        public void BuyDiamondJumpListener()
        {
            shopHelpScript.ShowBtnHelp(true);
            shopHelpScript.ShowBtnHelpText(true);
            ButtonHelp.SetActive(true);
            ButtonHelpText.SetActive(true);

            buyEveryPanel.ShowSelf(true);

            BuyDiamondPanel.SetActive(true);
            BuyMainPanel.SetActive(false);
            Dictionary<string, MallConfig> diamondMall = DataModule.Instance().MyShopDAO.GetDiamondMall();

            if (DataModule.Instance().MySelfDAO.ChargedBefore.Count == diamondMall.Count)
            {
                buyEveryPanel.SetDiamondTipsLabel(false, string.Empty);
            }
            else
            {
                buyEveryPanel.SetDiamondTipsLabel(true, Config.Instance().GetTransateConfig("5000001").Description);
            }

            foreach (string id in diamondMall.Keys)
            {
                if (!diamondDict.ContainsKey(id))
                {
                    GameObject tmpGO = UICommon.CreatePrefab(buyEveryPanel.buyDiamondGrid.transform, buyDiamondItemPrefab, diamondMall[id].Position.ToString(), id, "BuyListener", this.gameObject);
                    ShopItemScript beh = tmpGO.GetComponent<ShopItemScript>();

                    if (!ShopModule.Instance().DiamondItemDic.ContainsKey(id))
                    {
                        ShopModule.Instance().DiamondItemDic.Add(id, beh);
                    }

                    beh.SetNameLabel(diamondMall[id].Name.Replace("#", UIZillionaireCommon.GetFormatNumber(diamondMall[id].Count)));
                    beh.SetCostLabel(diamondMall[id].ConsumeNumber.ToString());
                    beh.SetShowPicSprite(diamondMall[id].ResourceID);
                    beh.SetCostTypeSprite(CostType(id));

                    //设置赠送钻石按钮相关信息
                    beh.SetSendIconBtnInfo(this.gameObject, id);

                    if (diamondMall[id].Hot == 0)
                    {
                        beh.ShowHotSprite(false);
                    }
                    else
                    {
                        beh.ShowHotSprite(true);
                    }

                    // The gift label depends on charge history, so it is set through the shared
                    // helper rather than inline.
                    UpdateSendDiamondInfo(id, beh);

                    diamondDict.Add(id, tmpGO);
                }
            }

            buyEveryPanel.RepositionBuyDiamondGrid();
        }

        /// <summary>
        /// Sets a diamond row's gift label. An id never charged before shows FirstBuyBonus with the
        /// flag true. A charged id shows Bonus with the flag false when Bonus is above 0, and hides
        /// the gift info otherwise.
        /// </summary>
        public void UpdateSendDiamondInfo(string id, ShopItemScript diamondItem)
        {
            MallConfig mallConfig = DataModule.Instance().MyShopDAO.GetDiamondMall()[id];

            if (!DataModule.Instance().MySelfDAO.ChargedBefore.Contains(id))
            {
                diamondItem.ShowSendGiftInfo(true);
                diamondItem.SetSendDidmondLable(Config.Instance().GetTransateConfig("5000003").Description, mallConfig.FirstBuyBonus.ToString(), true);
            }
            else
            {
                if (mallConfig.Bonus > 0)
                {
                    diamondItem.ShowSendGiftInfo(true);
                    diamondItem.SetSendDidmondLable(Config.Instance().GetTransateConfig("5000025").Description, mallConfig.Bonus.ToString(), false);
                }
                else
                {
                    diamondItem.ShowSendGiftInfo(false);
                }
            }
        }

        /// <summary>
        /// Gold section, built the same way as the clover one but with its own bonus text key.
        /// </summary>
        public void BuyGoldJumpListener()
        {
            shopHelpScript.ShowBtnHelp(true);
            shopHelpScript.ShowBtnHelpText(true);
            ButtonHelp.SetActive(true);
            ButtonHelpText.SetActive(true);

            buyEveryPanel.ShowSelf(true);

            BuyGoldPanel.SetActive(true);
            BuyMainPanel.SetActive(false);

            buyEveryPanel.SetDiamondTipsLabel(false, string.Empty);

            Dictionary<string, MallConfig> goldMall = DataModule.Instance().MyShopDAO.GetGoldMall();

            foreach (string id in goldMall.Keys)
            {
                if (!goldDict.ContainsKey(id))
                {
                    GameObject tmpGO = UICommon.CreatePrefab(buyEveryPanel.buyGoldGrid.transform, buyGoldItemPrefab, goldMall[id].Position.ToString(), id, "BuyListener", this.gameObject);
                    ShopItemScript beh = tmpGO.GetComponent<ShopItemScript>();

                    beh.SetNameLabel(goldMall[id].Name.Replace("#", UIZillionaireCommon.GetFormatNumber(goldMall[id].Count)));

                    beh.SetCostLabel(goldMall[id].ConsumeNumber.ToString());
                    beh.SetShowPicSprite(goldMall[id].ResourceID);
                    beh.SetCostTypeSprite(CostType(id));

                    if (goldMall[id].Hot == 0)
                    {
                        beh.ShowHotSprite(false);
                    }
                    else
                    {
                        beh.ShowHotSprite(true);
                    }

                    beh.ShowSendGiftSprite(goldMall[id].Bonus > 0);
                    if (goldMall[id].Bonus > 0)
                    {
                        beh.SetSendGiftLabel(Config.GetTranslateDescription("5000026"), goldMall[id].Bonus.ToString());
                    }
                    else
                    {
                        beh.ShowSendGiftLabel(false);
                    }

                    goldDict.Add(id, tmpGO);
                }
            }

            //重新设置位置
            buyEveryPanel.RepositionBuyGoldGrid();
        }

        /// <summary>
        /// Close button of the hero-capacity alert raised in BuyConfirmListener.
        /// </summary>
        private void MaxCardCloseListener()
        {
            CloseAllAlert();
        }

        /// <summary>
        /// Confirm button of that alert, which opens the hero window.
        /// </summary>
        private void MaxCardListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.HERO);
        }

        /// <summary>
        /// Maps the item's ConsumeType to a cost icon sprite. Any type not listed falls back to the
        /// gold icon.
        /// </summary>
        private string CostType(string id)
        {
            switch (Config.Instance().GetMallConfig(id).ConsumeType)
            {
                case "GOLD":
                    return "Common04_Icon_Gold";
                case "DIAMOND":
                    return "Common04_Icon_Diamond";
                case "MONEY":
                    return "Common04_Icon_RMB";
                default:
                    return "Common04_Icon_Gold";
            }
        }

        /// <summary>
        /// Click handler for every mall row. If ShopModule says the player can pay, it records the
        /// purchase kind in ShopModule and opens a cost dialog that leads to BuyConfirmListener or
        /// TipsCostClose. Otherwise it raises a shortage alert that can jump to the gold or diamond
        /// section.
        /// </summary>
        private void BuyListener(string id)
        {
            //首先判断有没有钱
            bool can = ShopModule.Instance().CanBuy(id);

            if (can)
            {
                //设置钱的类型
                switch (Config.Instance().GetMallConfig(id).Type)
                {
                    case "GOLD":
                        ShopModule.Instance().BuyShopType = BuyType.Gold;
                        // Only diamond purchases keep their id in BuyDiamondId; the other types
                        // clear it.
                        ShopModule.Instance().BuyDiamondId = string.Empty;
                        break;
                    case "DIAMOND":
                        ShopModule.Instance().BuyShopType = BuyType.Diamond;
                        ShopModule.Instance().BuyDiamondId = id;
                        break;
                    case "ACTIONPOINT":
                        ShopModule.Instance().BuyShopType = BuyType.Clover;
                        ShopModule.Instance().BuyDiamondId = string.Empty;
                        break;
                    default:
                        break;
                }

                // Unlike CostType, an unknown ConsumeType leaves this empty instead of falling
                // back to gold.
                string resId = string.Empty;

                //设置消耗渠道
                switch (Config.Instance().GetMallConfig(id).ConsumeType)
                {
                    case "GOLD":
                        resId = "Common04_Icon_Gold";
                        break;
                    case "DIAMOND":
                        resId = "Common04_Icon_Diamond";
                        break;
                    case "MONEY":
                        resId = "Common04_Icon_RMB";
                        break;
                    default:
                        break;
                }

                MallConfig mallConfig = Config.Instance().GetMallConfig(id);

                //首次购买钻石需要展示的文字处理
                if (DataModule.Instance().MySelfDAO.ChargedBefore.Contains(id) || Config.Instance().GetMallConfig(id).Type != "DIAMOND")
                {
                    // "#" becomes Count + Bonus, and the integer sum is taken before the string is
                    // appended. "$" becomes Bonus. For example, Count 100 and Bonus 10 give "110"
                    // and "10".
                    WindowCommonUI.Instance().TipsCostAlert(transform,
                                        mallConfig.Title,
                                        mallConfig.DialogDescription.Replace("#", mallConfig.Count + mallConfig.Bonus + "").Replace("$", mallConfig.Bonus.ToString()),
                                        resId,
                                        mallConfig.ConsumeNumber.ToString(),
                                        id,
                                        this.gameObject,
                                        "TipsCostClose",
                                        "BuyConfirmListener", false);
                }
                else
                {
                    // The first-charge dialog shows Count + FirstBuyBonus on the first line and a
                    // second line from FirstBuyTranslateId with "#" replaced by FirstBuyBonus.
                    WindowCommonUI.Instance().TipsCostAlert(transform,
                        mallConfig.Title,
                        Config.Instance().GetTransateConfig("5000018").Description.Replace("#", (mallConfig.Count + mallConfig.FirstBuyBonus).ToString()) + "\n"
                            + Config.Instance().GetTransateConfig(mallConfig.FirstBuyTranslateId).Description.Replace("#", mallConfig.FirstBuyBonus.ToString()),
                        resId,
                        mallConfig.ConsumeNumber.ToString(),
                        id,
                        this.gameObject,
                        "TipsCostClose",
                        "BuyConfirmListener", false);
                }
            }
            else
            {
                // Only gold and diamond shortages raise an alert; any other consume type leaves
                // the click without feedback.
                switch (Config.Instance().GetMallConfig(id).ConsumeType)
                {
                    case "GOLD":
                        WindowCommonUI.Instance().TipsTextSureCancleAlert(
                            transform,
                            "金币不足",
                            Config.Instance().GetTransateConfig("4010060").Description,
                            gameObject,
                            "TipsTextCancle",
                            "TipsTextSureEnterGold",
                            string.Empty,
                            Config.Instance().GetTransateConfig("4010055").Description,
                            Config.Instance().GetTransateConfig("4010054").Description, false);
                        break;
                    case "DIAMOND":
                        WindowCommonUI.Instance().TipsTextSureCancleAlert(
                            transform,
                            "钻石不足",
                            Config.Instance().GetTransateConfig("4010061").Description,
                            gameObject,
                            "TipsTextCancle",
                            "TipsTextSureEnterDiamond",
                            string.Empty,
                            Config.Instance().GetTransateConfig("4010055").Description,
                            Config.Instance().GetTransateConfig("4010054").Description, false);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Confirming the gold shortage alert opens the gold section through
        /// ShopModule.EnterGold(false) and closes every alert.
        /// </summary>
        private void TipsTextSureEnterGold(string id)
        {
            ShopModule.Instance().EnterGold(false);
            CloseAllAlert();
        }

        private void TipsTextSureEnterDiamond(string id)
        {
            ShopModule.Instance().EnterDiamond(false);
            CloseAllAlert();
        }

        private void TipsTextCancle()
        {
            WindowCommonUI.Instance().TipsTextSureCancleAlertClose();
        }

        /// <summary>
        /// Handles confirming the cost dialog, branching on the item type. Hero cards and clovers
        /// are checked against capacity first. Gold and clover go through BuyShopReq with the mask
        /// raised. Diamonds are ordered through the SDKCallBacker object.
        /// </summary>
        private void BuyConfirmListener(string id)
        {
            LogModule.Log("buy item");

            CloseAllAlert();

            MallConfig mallConfig = Config.Instance().GetMallConfig(id);

            if (mallConfig.Type.Equals("HEROCARD"))
            {
                // For example, with HeroCardMaxSize 100, 98 heroes owned and a 5-card item: 103 >
                // 100, so the capacity alert shows and nothing is requested.
                if (Config.Instance().GetMallConfig(id).Count + DataModule.Instance().MyHeroDAO.HeroDTOList.Count > Config.Instance().GetConfigIntValue("HeroCardMaxSize"))
                {
                    WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(transform,
                                        Config.Instance().GetTransateConfig("5000010").Description,
                                        gameObject,
                                        "MaxCardCloseListener",
                                        "MaxCardListener",
                                        Config.Instance().GetTransateConfig("2020016").Description
                    , string.Empty, false);
                    return;
                }
                // The mask goes up before the request and the show-next buttons are locked. The
                // draw's flip cleanup unlocks them once BuyCardSuccess has run.
                AnimCanNotClick();
                ShopModule.Instance().BuyHeroReq(id);
                NextButtonCanNotClick();
            }
            else if (mallConfig.Type.Equals("ACTIONPOINT"))
            {
                //判断是不是四叶草会造成溢出
                int allGetClover = mallConfig.Count + mallConfig.Bonus;

                // The check counts the bonus too. For example, CloverMaxSize 50 with 45 owned and
                // an item of 5 + 1 gives 51 > 50, so a failure tip shows instead.
                if (allGetClover + DataModule.Instance().MySelfDAO.Clover > Config.Instance().GetConfigIntValue("CloverMaxSize"))
                {
                    WindowCommonUI.Instance().TipsFailCenterAlert(transform, Config.Instance().GetTransateConfig("5000014").Description, false);
                }
                else
                {
                    ShopModule.Instance().BuyShopReq(id);
                    AnimCanNotClick();
                }
            }
            else if (mallConfig.Type.Equals("GOLD"))
            {
                ShopModule.Instance().BuyShopReq(id);
                AnimCanNotClick();
            }
            else if (mallConfig.Type.Equals("DIAMOND"))
            {
                LogModule.Log("buy diamond");
                // GameObject.Find returns null when no object with that name exists, and
                // SendMessage on null would then throw. An SDKCallBacker object must therefore be
                // in the scene, and it receives the mall id through its OrderReq method.
                GameObject sdkObject = GameObject.Find("SDKCallBacker");
                sdkObject.SendMessage("OrderReq", id);
            }
            else
            {
            }

            // Runs after every branch, including the return-free ones. It hides the diamond tips
            // when the charged count is one short of the diamond item count.
            if (DataModule.Instance().MySelfDAO.ChargedBefore.Count == DataModule.Instance().MyShopDAO.GetDiamondMall().Count - 1)
            {
                buyEveryPanel.SetDiamondTipsLabel(false, string.Empty);
            }
        }

        /// <summary>
        /// 跳转英雄卡界面
        /// </summary>
        public void BuyCardJumpListener()
        {
            // Hero-card section. It is built like the other sections but also sets a description,
            // and its bonus label has no title and a "+" prefix.
            shopHelpScript.ShowBtnHelp(true);
            shopHelpScript.ShowBtnHelpText(true);
            ButtonHelp.SetActive(true);
            ButtonHelpText.SetActive(true);

            buyEveryPanel.ShowSelf(true);

            BuyCardPanel.SetActive(true);
            BuyMainPanel.SetActive(false);

            buyEveryPanel.SetDiamondTipsLabel(false, string.Empty);

            Dictionary<string, MallConfig> cardMall = DataModule.Instance().MyShopDAO.GetCardMall();

            foreach (string id in cardMall.Keys)
            {
                if (!cardDict.ContainsKey(id))
                {
                    GameObject tmpGO = UICommon.CreatePrefab(buyEveryPanel.buyCardGrid.transform, buyCardItemPrefab, cardMall[id].Position.ToString(), id, "BuyListener", this.gameObject);
                    ShopItemScript beh = tmpGO.GetComponent<ShopItemScript>();

                    beh.SetNameLabel(cardMall[id].Name);
                    beh.SetDescribeLabel(cardMall[id].Description);
                    beh.SetCostLabel(cardMall[id].ConsumeNumber.ToString());
                    beh.SetShowPicSprite(cardMall[id].ResourceID);
                    beh.SetCostTypeSprite(CostType(id));
                    if (cardMall[id].Hot == 0)
                    {
                        beh.ShowHotSprite(false);
                    }
                    else
                    {
                        beh.ShowHotSprite(true);
                    }

                    beh.ShowSendGiftSprite(cardMall[id].Bonus > 0);
                    if (cardMall[id].Bonus > 0)
                    {
                        beh.SetSendGiftLabel(string.Empty, "+" + cardMall[id].Bonus.ToString());
                    }
                    else
                    {
                        beh.ShowSendGiftLabel(false);
                    }

                    cardDict.Add(id, tmpGO);
                }
            }

            buyEveryPanel.RepositionBuyCardGrid();
        }

        /// <summary>
        /// 打开英雄卡组监听
        /// </summary>
        private void OpenCardBagListener(string id)
        {
            // Resets the flip state so a new draw starts portrait-up, whatever the previous draw
            // ended on.
            turn = true;

            rotationStart = new Vector3(0f, 0f, 0f);

            rotationEnd = new Vector3(0f, 180f, 0f);

            // A single card uses the fixed one-card layout and anything else goes through paging.
            // CardDown then fires at 1.5 s and the bottom buttons at 3 s, placed differently for
            // more than five cards.
            haveNextCard = buyHeroList.Count;

            if (haveNextCard == 1)
            {
                SetOnlyCardData();
            }
            else
            {
                SetCardData();
            }
            Invoke("CardDown", 1.5f);
            if (buyHeroList.Count > 5)
            {
                // The string overload of StartCoroutine passes 3f as the coroutine's only
                // argument.
                StartCoroutine("CardBottomShowMoreFive", 3f);
            }
            else
            {
                StartCoroutine("CardBottomShowLessFive", 3f);
            }
        }

        /// <summary>
        /// For draws of more than five cards, the buttons sit at -275 and the title at the origin
        /// after the wait.
        /// </summary>
        private IEnumerator CardBottomShowMoreFive(float time)
        {
            yield return new WaitForSeconds(time);
            showNextPanel.ShowCardButton(true);
            showNextPanel.SetCardBtnPosition(new Vector3(0, -275, 0));
            showNextPanel.SetCardTitleActive(true, new Vector3(0, 0, 0));
        }

        /// <summary>
        /// For five cards or fewer, the buttons sit at -222 and the title is lowered to -81.
        /// </summary>
        private IEnumerator CardBottomShowLessFive(float time)
        {
            yield return new WaitForSeconds(time);
            showNextPanel.ShowCardButton(true);
            showNextPanel.SetCardBtnPosition(new Vector3(0, -222, 0));
            showNextPanel.SetCardTitleActive(true, new Vector3(0f, -81f, 0f));
        }

        /// <summary>
        /// Flips every card on the page. The new state is toggled first and decides the button
        /// label. The turn button is disabled until StartTurn has processed every card. All keys
        /// are snapshotted into turnId, a 0.2 s rotation starts on each card, and one StartTurn is
        /// scheduled per card at 0.3 s. On the first press turn becomes false, the cards rotate 0
        /// to 180 and their info shows. The next press rotates 180 back to 0.
        /// </summary>
        private void CardTurnListener()
        {
            turn = !turn;

            if (turn)
            {
                showNextPanel.SetCardTurnBtnLabel("查看属性");
            }
            else
            {
                showNextPanel.SetCardTurnBtnLabel("查看人物");
            }

            showNextPanel.SetCardTurnBtnCollider(false);

            turnId = new string[cardRoleDict.Count];
            int idx = 0;
            idxTurn = 0;
            foreach (string id in cardRoleDict.Keys)
            {
                TweenRotation tr = cardRoleDict[id].GetComponent<TweenRotation>();

                UICommon.SetTweenRotationData(cardRoleDict[id], rotationStart, rotationEnd, .2f);

                UICommon.SetTween(cardRoleDict[id], TweenType.Rotation);

                turnId[idx] = id;
                idx++;
                Invoke("StartTurn", .3f);
            }

            // Swapping the endpoints makes the next press rotate the cards back.
            Vector3 temp = rotationEnd;
            rotationEnd = rotationStart;
            rotationStart = temp;
        }

        /// <summary>
        /// Closes the current page. Pending StartTurn calls are cancelled first so none reach
        /// destroyed cards. If cards remain, this page is destroyed and the next is built 3 s
        /// later. Otherwise the draw is cleared, and the share panel opens once for the first
        /// quality-5 hero, if any.
        /// </summary>
        private void CardShowNextCloseListener()
        {
            CancelInvoke("StartTurn");

            if (haveNextCard > 0)
            {
                foreach (string id in cardRoleDict.Keys)
                {
                    Destroy(cardRoleDict[id]);
                }
                cardRoleDict.Clear();

                Invoke("SetCardData", 3f);
            }
            else
            {
                ClearAnim();
                foreach (HeroDTO dto in buyHeroList)
                {
                    if (Config.Instance().GetBaseHeroConfig(dto.ConfigId).Quality == 5)
                    {
                        WindowCommonUI.Instance().ShowShareMainPanel(transform,
                            Config.Instance().GetTransateConfig("Share000010").Description,
                            Config.Instance().GetTransateConfig("Share000001").Description.Replace("#", Config.Instance().GetTransateConfig("1050018").Description)
                            .Replace("*", Config.Instance().GetBaseHeroConfig(dto.ConfigId).Name),
                            "hahaha"
                            , false);
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Hides the show-next panel, lowers the mask, destroys and clears the drawn cards, and
        /// removes the flip and ten-card effect instances. Through the flip destroys it also
        /// re-enables the show-next buttons.
        /// </summary>
        private void ClearAnim()
        {
            showNextPanel.ShowSlef(false);
            MaskPanel.SetActive(false);
            foreach (string id in cardRoleDict.Keys)
            {
                Destroy(cardRoleDict[id]);
            }
            startShow = 0;
            cardRoleDict.Clear();
            DestroyTurnCardOne();
            DestroyTurnCardFive();
            DestroyTurnCardTen();
            DestroyTurnCardBoxOne();
            DestroyTurnCardBoxFive();
            DestroyTurnCardBoxTen();
            DestroyShowLizi();
            DestroyShowYanhua();
        }
        /// <summary>
        /// 礼物赠送监听 点击某个钻石按钮
        /// </summary>
        private void SendGiftListener(string id)
        {
            // Opens the gift panel for one diamond item. Friend rows are created only for user ids
            // not yet in friendDict, and the first newly created friend is auto-selected. Any
            // friend already held in GiftSendFriendId then overrides that choice.
            sendGiftPanel.ShowSendPanel(true);

            sendGiftPanel.SetSendFriendsDiamondInput(string.Empty);

            sendGiftPanel.ShowSelectedFriend(false);

            List<FriendUserInfoDTO> friends = DataModule.Instance().MyFriendDAO.FriendsInfo;

            bool first = true;
            // Friend rows are named "10000", "10001" and so on, in friend list order.
            int idTemp = 10000;
            foreach (FriendUserInfoDTO dto in friends)
            {
                if (!friendDict.ContainsKey(dto.UserId))
                {
                    GameObject tmpGO = UICommon.CreatePrefabOri(sendGiftPanel.friendGrid.transform, friendPrefab, (idTemp++).ToString());

                    SetHeroCard(tmpGO, dto.UserId, dto.NickName);

                    friendDict.Add(dto.UserId, tmpGO);
                    if (first)
                    {
                        first = false;
                        SelectFriend(dto.UserId);
                    }
                }
            }

            Dictionary<string, MallConfig> diamondMall = DataModule.Instance().MyShopDAO.GetDiamondMall();

            sendGiftPanel.SetSendFriendsCostLabel(diamondMall[id].ConsumeNumber.ToString());

            // For example, Count 100 and Bonus 20 make sendDiamondCount 120, shown as "X120".
            sendDiamondCount = diamondMall[id].Count + diamondMall[id].Bonus;

            if (!ShopModule.Instance().GiftSendFriendId.Equals(string.Empty))
            {
                SelectFriend(ShopModule.Instance().GiftSendFriendId);
            }

            sendGiftPanel.SetDiamondSprite(diamondMall[id].ResourceID, "X" + sendDiamondCount.ToString());
        }

        /// <summary>
        /// Fills the selected-friend slot and sets the send button id. It also stores the id in
        /// ShopModule so a later SendGiftListener re-selects the same friend.
        /// </summary>
        private void SelectFriend(string id)
        {
            sendGiftPanel.ShowSelectedFriend(true);

            SetHeroCard(sendGiftPanel.selectedFriend, id, DataModule.Instance().MyFriendDAO.GetFriend(id).NickName);

            sendGiftPanel.SetSendGiftBtnId(id);

            ShopModule.Instance().GiftSendFriendId = id;
        }

        /// <summary>
        /// Rejects a message containing "*" and rejects a gift larger than the diamond balance, for
        /// example 120 against 100 owned. It sends only when the friend id is not empty.
        /// </summary>
        private void SendGiftToFriend(string id)
        {
            if (sendGiftPanel.GetComponent<ShopGiftScript>().sendFriendsDiamondInput.value.Contains("*"))
            {
                WindowCommonUI.Instance().TipsScreenCenter(transform, Config.Instance().GetTransateConfig("1060002").Description, false);
                return;
            }

            if (sendDiamondCount > DataModule.Instance().MySelfDAO.Diamond)
            {
                WindowCommonUI.Instance().TipsScreenCenter(transform, Config.Instance().GetTransateConfig("5000016").Description, false);
                return;
            }
            if (!id.Equals(string.Empty))
            {
                ShopModule.Instance().SendGiftReq(id, sendDiamondCount, sendGiftPanel.GetSendFriendsDiamondInput());
            }
        }
        
        /// <summary>
        /// Sends with the current count and message without the checks in SendGiftToFriend.
        /// </summary>
        public void OnConfirmSendGift(string id)
        {
            ShopModule.Instance().SendGiftReq(id, sendDiamondCount, sendGiftPanel.GetSendFriendsDiamondInput());
        }

        public void SendGiftRsp()
        {
            // "#" is replaced by the friend's nickname followed directly by the diamond count,
            // with no separator between them.
            WindowCommonUI.Instance().TipsScreenCenter(transform,
                Config.Instance().GetTransateConfig("5000017").Description.Replace("#", DataModule.Instance().MyFriendDAO.
                GetFriend(ShopModule.Instance().GiftSendFriendId).NickName + sendDiamondCount.ToString()), false);
            // The count, panel and button id are reset so the next gift starts empty.
            sendDiamondCount = 0;
            sendGiftPanel.ShowSendPanel(false);
            sendGiftPanel.SetSendGiftBtnId(string.Empty);
        }

        private void TipsOnlyTextCloseListener()
        {
        }

        /// <summary>
        /// 发送礼物面板关闭监听
        /// </summary>
        private void SendPanelCloseListener()
        {
            sendGiftPanel.SetSendFriendsDiamondInput(string.Empty);
            sendGiftPanel.ShowSendPanel(false);
        }

        private void TipsCostClose()
        {
            WindowCommonUI.Instance().TipsCostAlertClose();
        }

        /// <summary>
        /// Cancels pending flips, clears the draw, and opens the hero window.
        /// </summary>
        private void ReturnRoleListener()
        {
            CancelInvoke("StartTurn");
            ClearAnim();
            WindowManagerBeh.Instance().PushWindow(Window.HERO);
        }

        private void LessGoldConfirm()
        {
            ShopModule.Instance().EnterGold(false);
        }

        private void HelpListener()
        {
            helpPanel.SetActive(true);
            helpPanel.GetComponent<UIHelpScript>().HelpTagListener("0");
        }

        /// <summary>
        /// Sets the friend row's half portrait from the Icon of the friend's hero config plus
        /// "Half", and its name. The button calls SelectFriend with the id only when the row has a
        /// button.
        /// </summary>
        private void SetHeroCard(GameObject tmpGO, string id, string nickName)
        {
            BaseHeroConfig config = Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyFriendDAO.GetFriend(id).UserHeroConfig);
            string sprite = UIZillionaireCommon.GetPlayerSprite(config.Quality, config.Type);

            FriendItemScript beh = tmpGO.GetComponent<FriendItemScript>();

            beh.SetPortraitSprite(config.Icon + "Half");
            beh.SetFriendName(nickName);
            if (beh.button != null)
            {
                beh.SetButtonInfo("SelectFriend", this.gameObject, id);
            }
        }

        /// <summary>
        /// Runs when the window is enabled. It hides the shared notification, Top and Effect, reads
        /// the section counts, and clears ShopModule's diamond row index before new rows register.
        /// It then shows the main panel or the section chosen by FunEnter and refreshes the bottom
        /// bar.
        /// </summary>
        public override void OnMonoEnable()
        {
            CommonNotificationBeh.Instance().SetActive(false);
            Top.SetActive(false);
            Effect.SetActive(false);
            cardCount = Config.Instance().GetConfigIntValue("MallCardCount");
            cloverCount = Config.Instance().GetConfigIntValue("MallCloverCount");
            goldCount = Config.Instance().GetConfigIntValue("MallGoldCount");
            diamondCount = Config.Instance().GetConfigIntValue("MallDiamondCount");

            ShopModule.Instance().ClearDiamondItemDic();

            GoShopMain();
            bottomAddScript.UpdateBottom();

            if (RoomModule.Instance().propCost > 0)
            {
                // Any pending RoomModule propCost is added to gold once and then zeroed. For
                // example, 300 pending gives +300 gold, and the next enable adds nothing.
                DataModule.Instance().MySelfDAO.Gold += RoomModule.Instance().propCost;
                bottomAddScript.UpdateBottom();
                RoomModule.Instance().propCost = 0;
            }
           
        }

        /// <summary>
        /// Destroys and clears every cached mall row and drawn card so the next enable rebuilds
        /// them from current data. It then closes alerts and runs both animation teardowns.
        /// </summary>
        public override void OnMonoDisable()
        {
            foreach (string id in cardDict.Keys)
            {
                Destroy(cardDict[id]);
            }
            cardDict.Clear();

            foreach (string id in cloverDict.Keys)
            {
                Destroy(cloverDict[id]);
            }
            cloverDict.Clear();

            foreach (string id in goldDict.Keys)
            {
                Destroy(goldDict[id]);
            }
            goldDict.Clear();

            foreach (string id in diamondDict.Keys)
            {
                Destroy(diamondDict[id]);
            }
            diamondDict.Clear();

            foreach (string id in cardRoleDict.Keys)
            {
                Destroy(cardRoleDict[id]);
            }
            cardRoleDict.Clear();

            CloseAllAlert();

            ClearAnim();

            DestroyAllAnim();
        }

        private void TipsTextNoTitleMessageGold(string id)
        {
            ShopModule.Instance().EnterGold(true);
        }

        private void TipsTextNoTitleMessageDiamond(string id)
        {
            ShopModule.Instance().EnterDiamond(true);
        }

        private void TipsTextNoTitleClose()
        {
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
        }

        private void TipsTextSureCancleNoTitleAlertClose()
        {
            WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
        }

        private void TipsTextNoTitleCloseBtnClose()
        {
            WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
        }

        /// <summary>
        /// Checks WindowCommonUI for null first, so closing alerts also works while it is
        /// unavailable.
        /// </summary>
        private void CloseAllAlert()
        {
            if (WindowCommonUI.Instance() != null)
            {
                WindowCommonUI.Instance().CloseAllAlert(true);
            }
        }

        private void DiamondFalse()
        {
        }

        //返回商城主界面
        private void GoShopMain()
        {
            // Resets to the main panel, with every section panel, the capacity panel, the buy
            // panel and the help buttons hidden. FunEnter then reopens a section, which is how
            // ShopModule opens the shop directly on one.
            BuyCardPanel.SetActive(false);
            BuyCloverPanel.SetActive(false);
            BuyDiamondPanel.SetActive(false);
            BuyGoldPanel.SetActive(false);
            BuyMainPanel.SetActive(true);
            MaxCardPanel.SetActive(false);

            buyEveryPanel.ShowSelf(false);
            shopHelpScript.ShowBtnHelp(false);
            shopHelpScript.ShowBtnHelpText(false);

            switch (ShopModule.Instance().FunEnter)
            {
                case Enter.Clover:
                    BuyCloverJumpListener();
                    break;
                case Enter.Diamond:
                    BuyDiamondJumpListener();
                    break;
                case Enter.Gold:
                    BuyGoldJumpListener();
                    break;
                case Enter.HeroCard:
                    BuyCardJumpListener();
                    break;
                default:
                    break;
            }

            // The map selector from WindowCommonUI is hidden each time the main panel shows.
            WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(false);
        }
        public static UIShopScript Instance()
        {
            return inst;
        }

        /// <summary>
        /// Plays the purchase sound, then the animation for clover, diamond or gold. Other buy
        /// types get only the sound.
        /// </summary>
        public void PlayAnim(BuyType buyType)
        {
            GameBeh.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0038"));
            switch (buyType)
            {
                case BuyType.Clover:
                    BuyCloverAnim();
                    break;
                case BuyType.Diamond:
                    BuyDiamondAnim();
                    break;
                case BuyType.Gold:
                    BuyGoldAnim();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes the bottom bar 2 s after the call, through the named UpdateBottom method.
        /// </summary>
        public void UpdateBottomAfterAnim()
        {
            Invoke("UpdateBottom", 2f);
        }

        private void UpdateBottom()
        {
            bottomAddScript.UpdateBottom();
        }
   }
}
