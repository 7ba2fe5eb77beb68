using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 查询任务的状态
    /// </summary>
    public enum TaskState
    {
        /// <summary>
        /// 无状态
        /// </summary>
        tsNone=0,
        /// <summary>
        /// 未领取
        /// </summary>
        tsCanAccept=1,
        /// <summary>
        /// 未完成
        /// </summary>
        tsUnCompleted=2,
        /// <summary>
        /// 已经完成
        /// </summary>
        tsCompleted=3
    }
}
