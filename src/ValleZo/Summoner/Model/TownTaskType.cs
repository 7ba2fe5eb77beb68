using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum TownTaskType
    {
        /// <summary>
        /// Kind of town task.
        /// </summary>
        tttNone=0,
        /// <summary>
        /// 宝物
        /// </summary>
        tttTreasure =1,
        /// <summary>
        /// 战斗
        /// </summary>
        tttBattle =2,
        /// <summary>
        /// 巡逻
        /// </summary>
        tttPatrol =3,
        /// <summary>
        /// 探险
        /// </summary>
        tttExplore =4
    }
}
