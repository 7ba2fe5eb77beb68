using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum QualityItemType
    {
        /// <summary>
        /// Quality tier. The number equals the tier step, from 1 to 5.
        /// </summary>
        qitNone=0,
        /// <summary>
        /// 白色一阶
        /// </summary>
        qitWhile = 1,
        /// <summary>
        /// 绿色二阶
        /// </summary>
        qitGreen = 2,
        /// <summary>
        /// 蓝色三阶
        /// </summary>
        qitBlue = 3,
        /// <summary>
        /// 紫色四阶
        /// </summary>
        qitPurple = 4,
        /// <summary>
        /// 橙色五阶
        /// </summary>
        qitOrange = 5
    }
}
