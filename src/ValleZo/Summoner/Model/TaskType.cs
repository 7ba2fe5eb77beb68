using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// Whether an entry is a regular task or an achievement.
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// 无
        /// </summary>
        ttNone=0,
        /// <summary>
        /// 任务
        /// </summary>
		ttTask=1,
        /// <summary>
        /// 成就
        /// </summary>
		ttAchievement=2
    }
}
