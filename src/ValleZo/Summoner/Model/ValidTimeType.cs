namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 有效时间类型
    /// </summary>
    public enum ValidTimeType
    {
        /// <summary>
        /// 无
        /// </summary>
        vttNone=0,
        /// <summary>
        /// 后台时间及程序开发
        /// </summary>
        vttCDDay=1,
        /// <summary>
        /// 自然月
        /// </summary>
        vttMonth = 2,
        /// <summary>
        /// 天数 从用户进入该时刻为完结时间
        /// </summary>
        vttDays = 3,
        /// <summary>
        /// Hours unit, between days and seconds.
        /// </summary>
        vttHours = 4,
        /// <summary>
        /// 秒
        /// </summary>
        vttSecond = 5
    }
}
