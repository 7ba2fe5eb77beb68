/*
 * Turns descriptive Chinese text into numeric codes. Five lookups compare their argument exactly
 * with fixed strings and return the matching enum value as an int, or 0 when none matches.
 * getValueList cleans a multi-line bonus text, splits it on commas and hands each piece to
 * checkValueType, which finds a stat keyword, strips it and parses the rest as a plain number or a
 * percentage. The class keeps no state, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace ValleZo.Summoner.Model.Skill {
    public class SkillUtils {
        /// <summary>
        /// 1、被动技能 2、主动技能 3、觉醒技能
        /// </summary>
        public static int GetSkillType(string tn) {
            // Comparison is exact with no trimming, so text with stray spaces falls through to 0;
            // two different strings both yield 1.
            if(tn == "被动" || tn == "默认") {
                return 1;
            } else if(tn == "主动") {
                return 2;
            } else if(tn == "觉醒") {
                return 3;
            }
            else
                return 0;

        }
        /// <summary>
        /// 1、单体 2、前排 3、中排 4、后排 5、全体6、自身、7、自定义
        /// </summary>
        public static int GetAttackRange(string tn) {
            // Accepts digit strings "1" to "4", mapped to One through Four, or words for all,
            // custom and self; any other text, including "5", returns 0, which is
            // AttackRange.None.
            if(tn == "1") {
                return (int)AttackRange.One;
            } else if(tn == "全体") {
                return (int)AttackRange.All;

            } else if(tn == "自定义") {
                return (int)AttackRange.Custom;

            } else if(tn == "自身") {
                return (int)AttackRange.Self;
            } else if(tn == "2") {
                return (int)AttackRange.Two;
            } else if(tn == "3") {
                return (int)AttackRange.Three;
            } else if(tn == "4") {
                return (int)AttackRange.Four;
            } else
                return 0;

        }

        /// <summary>
        /// 1、物理 2、魔法
        /// </summary>
        public static int GetDamageType(string tn) {
            // Unmatched text returns 0, the value of DamageType.None.
            if(tn == "魔法") {
                return (int)DamageType.Magic;
            } else if(tn == "物理") {
                return (int)DamageType.Physics;
            } else
                return 0;

        }

        /// <summary>
        /// 0、队友 1、敌方
        /// </summary>
        public static int GetSideType(string tn) {
            // Unmatched text also returns 0, equal to Side.Ally.
            if(tn == "队友") {
                return (int)Side.Ally;
            } else if(tn == "敌方") {
                return (int)Side.Enemy;
            } else
                return 0;

        }

        /// <summary>
        /// 0、攻击 1、治疗 2、辅助
        /// </summary>
        public static int GetSpellType(string tn) {
            // Unmatched text also returns 0, equal to SpellType.Damage.
            if(tn == "攻击") {
                return (int)SpellType.Damage;
            } else if(tn == "治疗") {
                return (int)SpellType.Healing;
            } else if(tn == "辅助") {
                return (int)SpellType.Support;
            } else
                return 0;

        }
        public static List<proValue> getValueList(string str) {
            List<proValue> ret = new List<proValue>();
            // Null or empty input returns the empty list rather than null.
            if(string.IsNullOrEmpty(str))
                return (ret);
            string text = str.Replace("\r", "");
            text = str.Replace(" ", "");
            // Stripping '+' turns bonuses like "+10" into bare digits; a '-' is kept, so "-5"
            // parses as negative.
            text = text.Replace("+", "");
            // Newlines become commas so multi-line and comma-separated entries split alike:
            // "物理攻击+10\n生命值+5%" becomes "物理攻击10,生命值5%".
            text = text.Replace("\n", ",");
            // Consecutive or trailing separators give empty pieces, which checkValueType rejects
            // with null.
            string[] strs = text.Split(',');
            foreach(string item in strs) {
                proValue v = checkValueType(item);
                // Pieces with no recognised keyword come back null and are skipped.
                if(v == null)
                    continue;
                if(v.value == 0 && !string.IsNullOrEmpty(v.name)) {
                    Console.Write("1");
                }
                // A matched piece whose number failed to parse still has a name and is added with
                // value 0.
                if(!string.IsNullOrEmpty(v.name)) {
                    ret.Add(v);
                }
            }
            return (ret);
        }
        /// <summary>
        /// Returns null when no keyword occurs in item; otherwise the proValue carries the
        /// ItemEffect key, the parsed value and a ValueType code. item must not be null, which
        /// split pieces never are.
        /// </summary>
        public static proValue checkValueType(string item) {
            proValue v = new proValue();
            string iKey = "";
            string valueTxt = "";
            // Keywords are tried in order and the first hit wins, so a longer keyword must come
            // before any shorter one it contains: 物理攻击力 before 物理攻击, 最大生命值 before 生命值, and each
            // 暴击率 or 暴击伤害 form before plain 暴击.
            if(item.IndexOf("物理攻击力") >= 0) {
                // Replace removes every occurrence of the keyword, leaving the surrounding text,
                // normally the number.
                valueTxt = item.Replace("物理攻击力", "");
                iKey = ItemEffect.PhysicalAttack;
            } else if(item.IndexOf("物理攻击") >= 0) {
                valueTxt = item.Replace("物理攻击", "");
                iKey = ItemEffect.PhysicalAttack;
            } else if(item.IndexOf("物理伤害") >= 0) {
                valueTxt = item.Replace("物理伤害", "");
                iKey = ItemEffect.PhysicalDamage;
            } else if(item.IndexOf("魔法强度") >= 0) {
                valueTxt = item.Replace("魔法强度", "");
                iKey = ItemEffect.MagicStrength;
            } else if(item.IndexOf("物理护甲") >= 0) {
                valueTxt = item.Replace("物理护甲", "");
                iKey = ItemEffect.PhysicalArmor;
            } else if(item.IndexOf("魔法抗性") >= 0) {
                valueTxt = item.Replace("魔法抗性", "");
                iKey = ItemEffect.MagicResistance;
            } else if(item.IndexOf("最大生命值") >= 0) {
                valueTxt = item.Replace("最大生命值", "");
                iKey = ItemEffect.MaxHp;
            } else if(item.IndexOf("生命值") >= 0) {
                valueTxt = item.Replace("生命值", "");
                iKey = ItemEffect.Hp;
            } else if(item.IndexOf("耐力") >= 0) {
                valueTxt = item.Replace("耐力", "");
                iKey = ItemEffect.Endurance;
            } else if(item.IndexOf("力量") >= 0) {
                valueTxt = item.Replace("力量", "");
                iKey = ItemEffect.Power;
            } else if(item.IndexOf("敏捷") >= 0) {
                valueTxt = item.Replace("敏捷", "");
                iKey = ItemEffect.Agility;
            } else if(item.IndexOf("智力") >= 0) {
                valueTxt = item.Replace("智力", "");
                iKey = ItemEffect.Intelligence;
            } else if(item.IndexOf("Def") >= 0) {
                valueTxt = item.Replace("Def", "");
                iKey = ItemEffect.Def;
            } else if(item.IndexOf("物理暴击率") >= 0) {
                valueTxt = item.Replace("物理暴击率", "");
                iKey = ItemEffect.PhysicsCritical;
            } else if(item.IndexOf("物理暴击伤害") >= 0) {
                valueTxt = item.Replace("物理暴击伤害", "");
                iKey = ItemEffect.PhysicsCriticalDamage;
            } else if(item.IndexOf("物理闪避率") >= 0) {
                valueTxt = item.Replace("物理闪避率", "");
                iKey = ItemEffect.PhysicsMiss;
            } else if(item.IndexOf("物理命中率") >= 0) {
                valueTxt = item.Replace("物理命中率", "");
                iKey = ItemEffect.PhysicsHit;
            } else if(item.IndexOf("魔法暴击率") >= 0) {
                valueTxt = item.Replace("魔法暴击率", "");
                iKey = ItemEffect.MagicCritical;
            } else if(item.IndexOf("魔法暴击伤害") >= 0) {
                valueTxt = item.Replace("魔法暴击伤害", "");
                iKey = ItemEffect.MagicCriticalDamage;
            } else if(item.IndexOf("魔法闪避率") >= 0) {
                valueTxt = item.Replace("魔法闪避率", "");
                iKey = ItemEffect.MagicMiss;
            } else if(item.IndexOf("魔法命中率") >= 0) {
                valueTxt = item.Replace("魔法命中率", "");
                iKey = ItemEffect.MagicHit;
            } else if(item.IndexOf("体力") >= 0) {
                valueTxt = item.Replace("体力", "");
                iKey = ItemEffect.Energy;
            } else if(item.IndexOf("英雄经验") >= 0) {
                valueTxt = item.Replace("英雄经验", "");
                iKey = ItemEffect.Exp;
            } else if(item.IndexOf("玩家经验") >= 0) {
                valueTxt = item.Replace("玩家经验", "");
                iKey = ItemEffect.UserExp;
            } else if(item.IndexOf("金币") >= 0) {
                valueTxt = item.Replace("金币", "");
                iKey = ItemEffect.Coin;
            } else if(item.IndexOf("水晶") >= 0) {
                valueTxt = item.Replace("水晶", "");
                iKey = ItemEffect.Crystal;
            } else if(item.IndexOf("暴击") >= 0) {
                // Reached only when none of the physical or magic critical keywords above matched:
                // "暴击20" gives CriticalValue 20.
                valueTxt = item.Replace("暴击", "");
                iKey = ItemEffect.CriticalValue;
            } else if(item.IndexOf("攻击速度") >= 0) {
                valueTxt = item.Replace("攻击速度", "");
                iKey = ItemEffect.AttackSpeed;
            } else if(item.IndexOf("附魔能量") >= 0) {
                valueTxt = item.Replace("附魔能量", "");
                iKey = ItemEffect.EnchantEngrgy;
            }

            // Stays 0 when float.TryParse fails, since TryParse sets its out value to 0 on
            // failure; parsing follows the current culture.
            float value;
            // A '%' anywhere marks a percentage: "生命值5%" leaves "5%", which becomes 5, then 0.05
            // with vtPercent; "物理攻击10" gives 10 with vtNumber.
            if(valueTxt.IndexOf('%') >= 0) {
                valueTxt = valueTxt.Replace("%", "");
                float.TryParse(valueTxt, out value);
                value = value / 100f;
                v.valueType = (int)ValueType.vtPercent;
            } else {
                float.TryParse(valueTxt, out value);
                v.valueType = (int)ValueType.vtNumber;
            }
            // An empty key means no keyword matched, so the parsed value is dropped and null
            // returned.
            if(!string.IsNullOrEmpty(iKey)) {
                v.name = iKey;
                v.value = value;
                return (v);
            } else
                return (null);

        }
    }
}
