using System;
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// vtNumber is 1 and vtPercent is 2. These are the codes SkillUtils writes into valueType.
    /// </summary>
    public enum ValueType
    {
        /// <summary>
        /// 无
        /// </summary>
		vtNone=0,
        /// <summary>
        /// 数字
        /// </summary>
		vtNumber,
        /// <summary>
        /// 百分比
        /// </summary>
		vtPercent
    }
}
