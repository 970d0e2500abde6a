/*
 * Rank and mail selections, each ending in a Null member (3 and 2).
 */
namespace zillionaire.module.main
{
    //排行榜选择
    internal enum RankEnum
    {
        Friend,
        Reward,
        All,
        Null,
    }

    public enum MailTag
    {
        Energy, //领取体力
        Mail,   //邮件
        Null,   //不进入
    }
}
