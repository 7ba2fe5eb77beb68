using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 定义操作类型
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 自定义操作
        /// </summary>
        opCustom = 0,
        /// <summary>
        /// 插入记录
        /// </summary>
        opInsert = 1,
        /// <summary>
        /// 伪删除记录
        /// </summary>
        opPseudoDelete,
        /// <summary>
        /// 真删除
        /// </summary>
        opPRealDelete,
        /// <summary>
        /// 更新记录
        /// </summary>
        opUpdate,
        /// <summary>
        /// 全更新
        /// </summary>
        opFullUpdate

    }
}
