/*
 * One of three carousel slots for map selection. The slots rest at x -200, 0 and 200 as Left,
 * Middle and Right; the middle one is full size and opaque, and the sides are at 0.8 scale with
 * alpha 0.7. Click, drag and press events are forwarded to UIMapController. MoveLeft and MoveRight
 * shift position, scale and alpha in steps that follow a drag delta. Continue tweens the slot to
 * its next place, and Revert tweens it back to its current place. When a Continue tween ends, the
 * slot takes its new type and depth and reports to CheckFinish.
 */
using UnityEngine;

public class UIMovebleSlot : MonoBehaviour
{
    private const float bigAlpha = 1.0f;
    private const float smallAlpha = 0.7f;
    /// <summary>
    /// In MoveLeft, a scaled-up Left slot keeps moving left only while its x is above -155.
    /// </summary>
    private const int mid2SideLength = 155;
    /// <summary>
    /// Middle draws at depth 10, above the sides at 7.
    /// </summary>
    private const int bigDepth = 10;
    private const int smallDepth = 7;
    private const float animDuration = 0.1f;
    public UIMapItemModel item;
    public UISprite newMapSprite;
    public UILabel newMapLabel;
    private Vector3 leftPos = new Vector3(-200, 0, 0);
    private Vector3 midPos = new Vector3(0, 0, 0);
    private Vector3 rightPos = new Vector3(200, 0, 0);
    private Vector3 bigScale = Vector3.one;
    private Vector3 smallScale = new Vector3(0.8f, 0.8f, 1);
    public SlotType curType = SlotType.None;
    private int spriteWidth;
    /// <summary>
    /// Half the sprite width, set in Start; a drag of this many pixels changes scale and alpha by
    /// the full difference between their end values.
    /// </summary>
    private int maxFingerMove;
    private UISprite sprite;
    private TweenAlpha tweenAlpha;
    private TweenPosition tweenPos;
    private TweenScale tweenScale;

    void Awake()
    {
        // Fetched in Awake so that Init and ChangeItem can use it before Start.
        sprite = GetComponent<UISprite>();
    }

    void Start()
    {
        tweenAlpha = GetComponent<TweenAlpha>();
        tweenPos = GetComponent<TweenPosition>();
        tweenScale = GetComponent<TweenScale>();
        spriteWidth = sprite.width;
        maxFingerMove = spriteWidth / 2;
    }

    void OnClick()
    {
        // Tapping a side slot continues the carousel, Left with true and Right with false; the
        // middle slot ignores clicks.
        if (curType == SlotType.Left)
        {
            UIMapController.Instance().Continue(true);
        }
        else if (curType == SlotType.Right)
        {
            UIMapController.Instance().Continue(false);
        }
    }

    void OnDrag(Vector2 delta)
    {
        // Purely vertical drags are not forwarded.
        if (delta.x != 0.0f)
        {
            UIMapController.Instance().Drag(delta.x);
        }
    }

    void OnPress(bool pressed)
    {
        UIMapController.Instance().Press(pressed);
    }

    /// <summary>
    /// Swaps only the shown map; type, scale, alpha and depth stay as they are.
    /// </summary>
    public void ChangeItem(UIMapItemModel item)
    {
        this.item = item;
        sprite.spriteName = item.spriteName;
    }

    /// <summary>
    /// Sets the content, the type and the resting scale and alpha, but not the position or depth.
    /// </summary>
    public void Init(SlotType type, UIMapItemModel item)
    {
        curType = type;
        this.item = item;
        sprite.spriteName = item.spriteName;
        switch (type)
        {
            case SlotType.Left:
                transform.localScale = smallScale;
                sprite.alpha = smallAlpha;
                break;
            case SlotType.Middle:
                transform.localScale = bigScale;
                sprite.alpha = bigAlpha;
                break;
            case SlotType.Right:
                transform.localScale = smallScale;
                sprite.alpha = smallAlpha;
                break;
        }
    }

    public void MoveLeft(float deltaX)
    {
        // Only the size of the drag is used; each case picks the direction through the order of
        // from and to.
        switch (curType)
        {
            case SlotType.Left:
                // A Left slot still at small scale is pushed toward +x by the clamped step of 100
                // per maxFingerMove.
                if (transform.localScale == smallScale)
                {
                    InterpolatePos(leftPos, rightPos, deltaX);
                }
                else
                {
                    // Otherwise it moves left until it passes x -155 and shrinks until it is below
                    // full size, then it is snapped to smallScale.
                    if (transform.localPosition.x > -mid2SideLength)
                    {
                        InterpolatePos(midPos, leftPos, deltaX);
                    }
                    if (transform.localScale.x > smallScale.x)
                    {
                        InterpolateScale(bigScale.x, smallScale.x, deltaX);
                    }
                    else
                    {
                        transform.localScale = smallScale;
                    }

                }
                break;
            case SlotType.Middle:
                // At or left of centre the middle slot moves left, shrinks and fades; right of
                // centre it moves back toward centre and grows until it is snapped to full size.
                if (transform.localPosition.x <= 0.0f)
                {
                    InterpolatePos(midPos, leftPos, deltaX);
                    InterpolateScale(bigScale.x, smallScale.x, deltaX);
                    InterpolateAlpha(bigAlpha, smallAlpha, deltaX);
                }
                else
                {
                    InterpolatePos(rightPos, midPos, deltaX);

                    if (transform.localScale.x < bigScale.x)
                    {
                        InterpolateScale(smallScale.x, bigScale.x, deltaX);
                    }
                    else
                    {
                        transform.localScale = bigScale;
                    }
                }
                break;
            case SlotType.Right:
                // A Right slot left of x 200 at small scale is pushed toward +x; otherwise it
                // moves toward the middle, grows and brightens.
                if ((transform.localPosition.x < rightPos.x) && (transform.localScale == smallScale))
                {
                    InterpolatePos(leftPos, rightPos, deltaX);
                }
                else
                {
                    InterpolatePos(rightPos, midPos, deltaX);
                    InterpolateScale(smallScale.x, bigScale.x, deltaX);
                    InterpolateAlpha(smallAlpha, bigAlpha, deltaX);
                }
                break;
        }
    }

    public void MoveRight(float deltaX)
    {
        switch (curType)
        {
            case SlotType.Left:
                // A Left slot right of x -200 at small scale is pushed toward -x; otherwise it
                // moves toward the middle, grows and brightens.
                if ((transform.localPosition.x > leftPos.x) && (transform.localScale == smallScale))
                {
                    InterpolatePos(rightPos, leftPos, deltaX);
                }
                else
                {
                    InterpolatePos(leftPos, midPos, deltaX);
                    InterpolateScale(smallScale.x, bigScale.x, deltaX);
                    InterpolateAlpha(smallAlpha, bigAlpha, deltaX);
                }
                break;
            case SlotType.Middle:
                // At or right of centre the middle slot moves right, shrinks and fades; left of
                // centre it returns toward centre and grows until it is snapped to full size.
                if (transform.localPosition.x >= 0.0f)
                {
                    InterpolatePos(midPos, rightPos, deltaX);
                    InterpolateScale(bigScale.x, smallScale.x, deltaX);
                    InterpolateAlpha(bigAlpha, smallAlpha, deltaX);
                }
                else
                {
                    InterpolatePos(leftPos, midPos, deltaX);

                    if (transform.localScale.x < bigScale.x)
                    {
                        InterpolateScale(smallScale.x, bigScale.x, deltaX);
                    }
                    else
                    {
                        transform.localScale = bigScale;
                    }
                }
                break;
            case SlotType.Right:
                if ((transform.localPosition.x > leftPos.x) && (transform.localScale == smallScale))
                {
                    InterpolatePos(rightPos, leftPos, deltaX);
                }
                else
                {
                    InterpolatePos(leftPos, midPos, deltaX);
                    InterpolateScale(bigScale.x, smallScale.x, deltaX);
                    InterpolateAlpha(smallAlpha, bigAlpha, deltaX);
                }
                break;
        }
    }

    /// <summary>
    /// isRight true moves Left to Middle and Middle to Right, and wraps Right to Left; false moves
    /// the other way and wraps Left to Right. Each tween lasts 0.1 s.
    /// </summary>
    public void Continue(bool isRight)
    {
        if (isRight)
        {
            switch (curType)
            {
                case SlotType.Left:
                    tweenPos.Begin(transform.localPosition, midPos, animDuration);
                    tweenScale.Begin(transform.localScale, bigScale, animDuration);
                    tweenAlpha.Begin(sprite.alpha, bigAlpha, animDuration);
                    // The true argument makes the callback one-shot, so it runs once when this
                    // tween ends and is then removed; curType changes only at that point.
                    EventDelegate.Add(tweenPos.onFinished, SetCurTypeMiddle, true);
                    break;
                case SlotType.Middle:
                    tweenPos.Begin(transform.localPosition, rightPos, animDuration);
                    tweenScale.Begin(transform.localScale, smallScale, animDuration);
                    tweenAlpha.Begin(sprite.alpha, smallAlpha, animDuration);
                    EventDelegate.Add(tweenPos.onFinished, SetCurTypeRight, true);
                    break;
                case SlotType.Right:
                    tweenPos.Begin(transform.localPosition, leftPos, animDuration);
                    tweenScale.Begin(transform.localScale, smallScale, animDuration);
                    tweenAlpha.Begin(sprite.alpha, smallAlpha, animDuration);
                    // Wrapping slots use callbacks that also ask the controller for the next item
                    // on their new side.
                    EventDelegate.Add(tweenPos.onFinished, SetCurTypeLeftFromRight, true);
                    break;
            }
        }
        else
        {
            switch (curType)
            {
                case SlotType.Left:
                    tweenPos.Begin(transform.localPosition, rightPos, animDuration);
                    tweenAlpha.Begin(sprite.alpha, smallAlpha, animDuration);
                    EventDelegate.Add(tweenPos.onFinished, SetCurTypeRightFromLeft, true);
                    break;
                case SlotType.Middle:
                    tweenPos.Begin(transform.localPosition, leftPos, animDuration);
                    tweenScale.Begin(transform.localScale, smallScale, animDuration);
                    tweenAlpha.Begin(sprite.alpha, smallAlpha, animDuration);
                    EventDelegate.Add(tweenPos.onFinished, SetCurTypeLeft, true);
                    break;
                case SlotType.Right:
                    tweenPos.Begin(transform.localPosition, midPos, animDuration);
                    tweenScale.Begin(transform.localScale, bigScale, animDuration);
                    tweenAlpha.Begin(sprite.alpha, bigAlpha, animDuration);
                    EventDelegate.Add(tweenPos.onFinished, SetCurTypeMiddle, true);
                    break;
            }
        }
    }

    /// <summary>
    /// Tweens back to the resting values of the current type, without changing curType or
    /// registering a callback.
    /// </summary>
    public void Revert()
    {
        switch (curType)
        {
            case SlotType.Left:
                tweenPos.Begin(transform.localPosition, leftPos, animDuration);
                tweenScale.Begin(transform.localScale, smallScale, animDuration);
                tweenAlpha.Begin(sprite.alpha, smallAlpha, animDuration);
                break;
            case SlotType.Middle:
                tweenPos.Begin(transform.localPosition, midPos, animDuration);
                tweenScale.Begin(transform.localScale, bigScale, animDuration);
                tweenAlpha.Begin(sprite.alpha, bigAlpha, animDuration);
                break;
            case SlotType.Right:
                tweenPos.Begin(transform.localPosition, rightPos, animDuration);
                tweenScale.Begin(transform.localScale, smallScale, animDuration);
                tweenAlpha.Begin(sprite.alpha, smallAlpha, animDuration);
                break;
        }
    }

    /// <summary>
    /// Tween end callbacks set the new type and depth, then let the controller check whether the
    /// move has finished.
    /// </summary>
    void SetCurTypeMiddle()
    {
        curType = SlotType.Middle;
        sprite.depth = bigDepth;
        UIMapController.Instance().CheckFinish(this);
    }

    void SetCurTypeLeft()
    {
        curType = SlotType.Left;
        sprite.depth = smallDepth;
        UIMapController.Instance().CheckFinish(this);
    }

    void SetCurTypeRight()
    {
        curType = SlotType.Right;
        sprite.depth = smallDepth;
        UIMapController.Instance().CheckFinish(this);
    }

    /// <summary>
    /// Wraps from Right to Left and asks for the next item with true; the mirror below passes
    /// false.
    /// </summary>
    void SetCurTypeLeftFromRight()
    {
        SetCurTypeLeft();
        UIMapController.Instance().SetNextItem(this, true);
    }

    void SetCurTypeRightFromLeft()
    {
        SetCurTypeRight();
        UIMapController.Instance().SetNextItem(this, false);
    }

    /// <summary>
    /// Shifts x by the given amount directly, without the drag ratio.
    /// </summary>
    void InterpolatePos(float multiplier)
    {
        Vector3 newPos = transform.localPosition;
        newPos.x += multiplier;
        transform.localPosition = newPos;
    }

    /// <summary>
    /// The step is |delta| / maxFingerMove times to.x - from.x, clamped to plus or minus 100; with
    /// maxFingerMove 150, a 15 pixel drag from mid to left gives 15 / 150 * -100 = -10.
    /// </summary>
    void InterpolatePos(Vector3 from, Vector3 to, float delta)
    {
        float process = to.x - from.x;
        if (process > 100)
        {
            process = 100;
        }
        else if (process < -100)
        {
            process = -100;
        }
        float multiplier = Mathf.Abs(delta) / maxFingerMove * process;
        Vector3 newPos = transform.localPosition;
        newPos.x += multiplier;
        transform.localPosition = newPos;
    }

    /// <summary>
    /// Applies the same ratio to scale and keeps y equal to x; going from big to small, a 15 of 150
    /// pixel drag gives 0.1 * -0.2 = -0.02.
    /// </summary>
    void InterpolateScale(float from, float to, float delta)
    {
        float process = to - from;
        float multiplier = Mathf.Abs(delta) / maxFingerMove * process;
        Vector3 newScale = transform.localScale;
        newScale.x += multiplier;
        newScale.y = newScale.x;
        transform.localScale = newScale;
    }

    /// <summary>
    /// Sets scale x and y directly to the given value.
    /// </summary>
    void InterpolateScale(float multiplier)
    {
        Vector3 newScale = transform.localScale;
        newScale.x = multiplier;
        newScale.y = newScale.x;
        transform.localScale = newScale;
    }

    /// <summary>
    /// Applies the same ratio to alpha; going from big to small is -0.3 per maxFingerMove, so a 15
    /// of 150 pixel drag subtracts 0.03.
    /// </summary>
    void InterpolateAlpha(float from, float to, float delta)
    {
        float process = to - from;
        float multiplier = Mathf.Abs(delta) / maxFingerMove * process;
        sprite.alpha += multiplier;
    }

    void InterpolateAlpha(float multiplier)
    {
        sprite.alpha = multiplier;
    }

    void OnDrawGizmos()
    {
        // Editor marker: a red wire sphere of radius 0.1 at the slot.
        Gizmos.color = new Color(1, 0, 0, 1);
        Gizmos.DrawWireSphere(transform.position, animDuration);
    }

    public void ShowNewSprite()
    {
        // Deferred by 0.01 s, so the depths are taken from sprite.depth as it stands at that
        // moment.
        Invoke("ModifyNewMapDepth", 0.01f);
    }

    void ModifyNewMapDepth()
    {
        // The new-map badge shows only for Star maps, with its sprite and label drawn one and two
        // layers above the slot.
        newMapSprite.gameObject.SetActive(item.mapType == MapType.Star);
        newMapSprite.depth = sprite.depth + 1;
        newMapLabel.depth = sprite.depth + 2;
    }
}
