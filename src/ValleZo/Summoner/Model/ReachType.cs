using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 用户限制类型
    /// </summary>
    public enum ReachType
    {
        /// <summary>
        /// Kind of requirement that gates a user action.
        /// </summary>
        rtNone = 0,
        rtTime = 1,
        /// <summary>
        /// 月卡
        /// </summary>
        rtMonthCard=2,
        /// <summary>
        /// 完成任务
        /// </summary>
        rtFinshTask=3,
        /// <summary>
        /// 等级
        /// </summary>
        rtLv=4,
        /// <summary>
        /// VIP等级
        /// </summary>
        rtVip=5,
        /// <summary>
        /// 签到
        /// </summary>
        rtSign=6
    }
}
