using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// gatNone (0) carries the same comment as gatActivity (5). These are distinct values.
    /// </summary>
    public enum GameAfficheType
    {
        /// <summary>
        /// 活动公告
        /// </summary>
        gatNone=0,
        /// <summary>
        /// 充值页面
        /// </summary>
        gatPay=1,
        /// <summary>
        /// 升级礼包页面
        /// </summary>
        gatUpLv=2,
        /// <summary>
        /// 使用晶钻，金币
        /// </summary>
        gatUseCrystal=3,
        /// <summary>
        /// 充值VIP
        /// </summary>
        gatPayment=4,
        /// <summary>
        /// 活动公告
        /// </summary>
        gatActivity=5,
        /// <summary>
        /// 签到
        /// </summary>
        gatSign=6,
        /// <summary>
        /// 实名绑定
        /// </summary>
        gatPayCash=7
    }
}
