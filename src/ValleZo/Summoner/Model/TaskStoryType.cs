using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 剧情截取类型
    /// </summary>
    public enum TaskStoryType
    {
        /// <summary>
        /// 无
        /// </summary>
        tstNone = 0,
        /// <summary>
        /// 战斗开始
        /// </summary>
        tstStartBattle=1,
        /// <summary>
        /// 游戏开始
        /// </summary>
        tstGameStart =2,
        /// <summary>
        /// 战前剧情
        /// </summary>
        tstVS =3,
        /// <summary>
        /// The trailing comma after tstUnlockLevel is allowed by C#.
        /// </summary>
        tstTask=4,
        /// <summary>
        /// 完成任务
        /// </summary>
        tstFinishTask=5,
        /// <summary>
        /// 解锁关卡
        /// </summary>
        tstUnlockLevel=6,
    }
}
