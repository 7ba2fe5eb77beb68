namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// Build channel of the running client.
    /// </summary>
    public enum AppState
    {
        asNone=0,
        /// <summary>
        /// 测试版
        /// </summary>
        asTest = 1,
        /// <summary>
        /// 审核版
        /// </summary>
        asReview = 2,
        /// <summary>
        /// 商店版
        /// </summary>
        asProduct = 3
    }
}
