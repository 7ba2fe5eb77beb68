namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// Operating system reported by the client.
    /// </summary>
    public enum ClientOsType
    {
        cotNone=0,
        /// <summary>
        /// 安卓
        /// </summary>
        cotAndroid=1,
        /// <summary>
        /// 苹果
        /// </summary>
        cotiOS=2,
        /// <summary>
        /// 、winPhone
        /// </summary>
        cotWindowPhone=3
    }
}
