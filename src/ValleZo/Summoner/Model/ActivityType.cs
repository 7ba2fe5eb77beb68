using ValleZo.Summoner.DataEngine;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 活动类型
    /// </summary>
    public enum ActivityType
    {
       /// <summary>
       /// Members after gatSpcialLevelCount are numbered implicitly from 2. Their order fixes their
       /// values.
       /// </summary>
       gatNone=0,
       /// <summary>
       /// 特殊关卡次数
       /// </summary>
       gatSpcialLevelCount=1,
       /// <summary>
       /// 关卡翻牌本金送双倍
       /// </summary>
       gatLevelReward,
       /// <summary>
       /// 远征本金送双倍
       /// </summary>
       gatExpeditionCoin,
       /// <summary>
       /// 竞技场首胜本金送双倍
       /// </summary>
       gatPvpHonor,
       /// <summary>
       /// 活动价格商店
       /// </summary>
       gatTreasurePrice
    }
}
