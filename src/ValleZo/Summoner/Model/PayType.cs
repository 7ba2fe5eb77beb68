/*
 * Payment channels, app stores and a web option, each fixed to a number from 0 to 4.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 充值方式
    /// </summary>
    public enum PayType
    {
        ptNone = 0,
        ptAppleStore = 1,
        ptGoogleStore=2,
        ptIapppay = 3,
        /// <summary>
        /// 微信，支付宝快捷支付
        /// </summary>
        ptFBWeb = 4
    }
}
