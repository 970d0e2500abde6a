/*
 * Shared UI enums for alignment, time format unit and tween kind, each numbered from 0.
 */
namespace zillionaire.uicommon
{
    public enum AlignmentType
    {
        Left,
        Middle,
        Right,
    };

    public enum FormatTimeType
    {
        Hour,
        Minute,
    }

    //动画类型
    public enum TweenType
    {
        Position,
        Scale,
        Rotation,
        Alpha,
        Colour,
    }
}
