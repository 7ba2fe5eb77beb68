using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model.Skill
{
	/// <summary>
	/// Numeric targeting codes that GetAttackRange returns as ints.
	/// </summary>
	public enum AttackRange
	{
        /// <summary>
        /// GetAttackRange returns None for unrecognised text.
        /// </summary>
        None = 0,
        /// <summary>
        /// 单体
        /// </summary>
        One = 1,
        /// <summary>
        /// 前排
        /// </summary>
        Two = 2,
        /// <summary>
        /// 中排
        /// </summary>
        Three = 3,
        /// <summary>
        /// 后排
        /// </summary>
        Four=4,
        /// <summary>
        /// 全体
        /// </summary>
        All = 5,
        /// <summary>
        /// 自身
        /// </summary>
        Self=6,
        /// <summary>
        /// 自定义
        /// </summary>
        Custom =7
	}
}
