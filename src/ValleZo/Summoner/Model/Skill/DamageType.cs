using ValleZo.Summoner.DataEngine;

namespace ValleZo.Summoner.Model.Skill
{
	/// <summary>
	/// Numeric damage codes returned by GetDamageType.
	/// </summary>
	public enum DamageType
	{
        None=0,
        /// <summary>
        /// 物理
        /// </summary>
		Physics = 1,
        /// <summary>
        /// 魔法
        /// </summary>
        Magic = 2
	}
}
