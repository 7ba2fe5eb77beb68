using ValleZo.Summoner.DataEngine;

namespace ValleZo.Summoner.Model.Skill
{
    /// <summary>
    /// Ally is 0, so it is also what GetSideType returns on unknown input.
    /// </summary>
    public enum Side
    {
        /// <summary>
        /// 队友
        /// </summary>
		Ally = 0,
        /// <summary>
        /// 敌方
        /// </summary>
		Enemy = 1
    }
}
