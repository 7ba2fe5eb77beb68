using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 任务触发条件
    /// </summary>
    public enum TaskTriggerType
    {
        /// <summary>
        /// Event that triggers a task.
        /// </summary>
        tttNon=0,
        /// <summary>
        /// 游戏开始
        /// </summary>
        tttGameStart=1,
        /// <summary>
        /// 解锁关卡
        /// </summary>
        tttUnlockLevel=2,
        /// <summary>
        /// 战斗开始
        /// </summary>
        tttBattleStart=3
    }
}
