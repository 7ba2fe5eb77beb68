using ValleZo.Summoner.DataEngine;

namespace ValleZo.Summoner.Model.Skill
{
	/// <summary>
	/// Damage is 0, the fallback value of GetSpellType.
	/// </summary>
	public enum SpellType
	{
        /// <summary>
        /// 伤害
        /// </summary>
		Damage = 0,
        /// <summary>
        /// 治疗
        /// </summary>
		Healing = 1,
        /// <summary>
        /// 辅助
        /// </summary>
		Support = 2
    }
}
