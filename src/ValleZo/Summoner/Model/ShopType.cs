/*
 * Shop kinds numbered 0 to 6; stExpedition, stVacant and stMirage share names with PriceType
 * currencies.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum ShopType
    {
        stNone=0,
        stNormal=1,
        stGnome=2,
        /// <summary>
        /// 按照竞技场商店进行使用
        /// </summary>
        stPvp=3,
        stExpedition=4,
        stVacant = 5,
        /// <summary>
        /// 虚空边界商店
        /// </summary>
        stMirage = 6
    }
}
