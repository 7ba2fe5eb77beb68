/*
 * Four unlock criteria, achievement, VIP, days and pay, numbered 1 to 4 after none.
 */
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 头像解锁类型
    /// </summary>
    public enum HeaderReachType
    {
        hrtNone=0,
        hrtAchievement=1,
        hrtVip=2,
        hrtDays=3,
        hrtPay=4
    }
}
