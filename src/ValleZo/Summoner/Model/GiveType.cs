using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum GiveType
    {
        /// <summary>
        /// Rule for when a reward can be claimed.
        /// </summary>
        gtNone=0,
        /// <summary>
        /// 固定领取
        /// </summary>
        gtFixFree=1,
        /// <summary>
        /// 首日领取
        /// </summary>
        gtFirstFree=2,
        /// <summary>
        /// 非第一天领取
        /// </summary>
        gtNotFirstFree=3,
        /// <summary>
        /// 每个月领取
        /// </summary>
        gtMonthGive=4,
        /// <summary>
        /// 只有一次可领取
        /// </summary>
        gtOneGive=5
    }
}
