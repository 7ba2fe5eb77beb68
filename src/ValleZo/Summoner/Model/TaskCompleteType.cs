using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 任务完成类型
    /// </summary>
    public enum TaskCompleteType
    {
        /// <summary>
        /// Who completes a task: the server or the client.
        /// </summary>
        tctNone=0,
        /// <summary>
        /// 自动完成（服务器完成）
        /// </summary>
        tctAutomatic=1,
        /// <summary>
        /// 手动完成（客户端点击）
        /// </summary>
        tctManual=2
    }
}
