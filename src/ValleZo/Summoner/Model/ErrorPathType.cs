using ValleZo.Summoner.DataEngine;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 错误码键值
    /// </summary>
    public enum ErrorPathType
    {
        /// <summary>
        /// None is 1, not 0. A zero-initialised value is not a named member.
        /// </summary>
        eptNone=1,

        /// <summary>
        /// 系统问题，维护
        /// </summary>
        eptSystemMaintain=100,
        /// <summary>
        /// 服务器返回的数据有问题
        /// </summary>
        eptServerDataError=101,
        /// <summary>
        /// 数据库错误
        /// </summary>
        eptDbError = 200,
        /// <summary>
        /// 本地网络错误
        /// </summary>
        eptNetError,
        /// <summary>
        /// 本地网络超时（网络不稳定）
        /// </summary>
        eptNetTimeOut,
        /// <summary>
        /// 服务器接口错误 (可能是网络不好)
        /// </summary>
        eptServerApiError,
        /// <summary>
        /// 404错误
        /// </summary>
        eptHttp404,
        /// <summary>
        /// 参数错误
        /// </summary>
        eptParamError=300,
        /// <summary>
        /// 数据不存在
        /// </summary>
        eptDataNoExist,
        /// <summary>
        /// 版本不合法
        /// </summary>
        eptVersionError,
        /// <summary>
        /// 用户令牌不合法
        /// </summary>
        eptTokenError,
        /// <summary>
        /// 重新登陆
        /// </summary>
        eptReloginError=400,
        /// <summary>
        /// 帐号异常
        /// </summary>
        eptAccountExcepttion,
        /// <summary>
        /// 金币不足
        /// </summary>
        eptShortCoin,
        /// <summary>
        /// 晶钻不足
        /// </summary>
        eptShortCrystal,
        /// <summary>
        /// 体力不足
        /// </summary>
        eptShortEnergy,
        /// <summary>
        /// VIP等级不够
        /// </summary>
        eptShortVip,
        /// <summary>
        /// 数据异常(请先修复数据)
        /// </summary>
        eptDataError,
        /// <summary>
        /// 竞技场荣誉不足
        /// </summary>
        eptShortHonor,
        /// <summary>
        /// 远征币不足
        /// </summary>
        eptShortExpedition,
        /// <summary>
        /// 老妇人煎饼不足
        /// </summary>
        eptShortBread,
        /// <summary>
        /// 倒计时不够
        /// </summary>
        eptShortTime,
        /// <summary>
        /// 版本需要更新
        /// </summary>
        eptVersionUpdate,
        /// <summary>
        /// 虚空碎片不足
        /// </summary>
        eptShortVacant,
        /// <summary>
        /// 虚空边界不足
        /// </summary>
        eptShortMirage
    }
}
