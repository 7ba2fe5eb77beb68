/*
 * Maps Chinese labels to the integer values of game enums, one static method per enum, and defines
 * a small name/value holder. Each method compares its input with fixed labels using string ==,
 * which compares by value, exactly and case-sensitively, and returns the matching member cast to
 * int. Matching is on the whole string, with no trimming or prefix matching. Input that matches
 * nothing, null included, gets a fallback that varies by method: a literal 0, a None member, or a
 * real member for task triggers and task completion.
 */
using UnityEngine;
using System;

namespace ValleZo.Summoner.Model.Skill
{
    /// <summary>
    /// Plain holder for a named float value and an int kind code, with no behaviour of its own.
    /// </summary>
    public class proValue
    {
        public string name;
        public float value;
        public int valueType;
    }

    public class EnumUtils
    {
        /// <summary>
        /// Unmatched labels give a literal 0 rather than a named member. "活动" maps to gatActivity
        /// here, while GetHeaderReachType maps the same label to hrtDays.
        /// </summary>
        public static int GetGameAfficheType(String str)
        {
            if ("充值水晶" == str) return (int)GameAfficheType.gatPay;
            else if ("等级提升" == str) return (int) GameAfficheType.gatUpLv;
            else if ("消费水晶" == str) return (int) GameAfficheType.gatUseCrystal;
            else if ("内购产品" == str) return (int) GameAfficheType.gatPayment;
            else if ("活动" == str) return (int) GameAfficheType.gatActivity;
            else if ("签到" == str) return (int)GameAfficheType.gatSign;
            else if ("储值" == str) return (int) GameAfficheType.gatPayCash;
            else return 0;
        }

        /// <summary>
        /// Only the exact lowercase store names match; any other casing, such as "AppStore", or any
        /// other name gives 0.
        /// </summary>
        public static int getPayType(String str)
        {
            if ("appstore" == str) return (int) PayType.ptAppleStore;
            else if ("googlestore" == str) return (int)PayType.ptGoogleStore;
            else return 0;
        }
        /// <summary>
        /// Maps five colour labels to quality members, from white up to orange; anything else gives
        /// a literal 0.
        /// </summary>
        public static int getItemQualityType(String str)
        {
            if ("白色" == str) return (int)QualityItemType.qitWhile;
            else if ("绿色" == str) return (int)QualityItemType.qitGreen;
            else if ("蓝色" == str) return (int)QualityItemType.qitBlue;
            else if ("紫色" == str) return (int)QualityItemType.qitPurple;
            else if ("橙色" == str) return (int)QualityItemType.qitOrange;
            else return 0;
        }
        /// <summary>
        /// Recognises two rarity labels; any other label gives 0.
        /// </summary>
        public static int getItemRateType(String str)
        {
            if ("精炼" == str) return (int)QualityItemRare.qirRefine;
            else if ("卓越" == str) return (int)QualityItemRare.qirExcellent;
            else return 0;
        }
        /// <summary>
        /// Maps five activity labels to their members; unmatched labels give 0.
        /// </summary>
        public static int GetActivityType(String tn)
        {
            if ("秘境次数" == tn)
            {
                return (int)ActivityType.gatSpcialLevelCount;
            }
            else if ("远征金币" == tn)
            {
                return (int)ActivityType.gatExpeditionCoin;
            }
            else if ("竞技场荣誉" == tn)
            {
                return (int)ActivityType.gatPvpHonor;
            }
            else if ("商店物品" == tn)
            {
                return (int)ActivityType.gatTreasurePrice;
            }
            else if ("副本掉落数量" == tn)
            {
                return (int)ActivityType.gatLevelReward;
            }
            return 0;
        }

        /// <summary>
        /// Maps four town task labels; unmatched labels give 0.
        /// </summary>
        public static int GetTownTaskType(String tn)
        {
            if ("寻宝" == tn)
            {
                return (int)TownTaskType.tttTreasure;
            }
            else if ("战斗" == tn)
            {
                return (int)TownTaskType.tttBattle;
            }
            else if ("巡逻" == tn)
            {
                return (int)TownTaskType.tttPatrol;
            }
            else if ("探索" == tn)
            {
                return (int)TownTaskType.tttExplore;
            }
            return 0;
        }

        /// <summary>
        /// Takes the same two labels that GetTaskStoryType accepts but maps them to TaskTriggerType
        /// members.
        /// </summary>
        public static int GetTaskTriggerType(String tn)
        {
            if ("游戏开始" == tn)
            {
                return (int)TaskTriggerType.tttGameStart;
            }
            else if ("战斗开始" == tn)
            {
                return (int)TaskTriggerType.tttBattleStart;
            }
            // Any label other than the two listed becomes tttUnlockLevel, including null and typos.
            return (int)TaskTriggerType.tttUnlockLevel;
        }

        /// <summary>
        /// Only the single manual label gives tctManual; every other input, null included, gives
        /// tctAutomatic.
        /// </summary>
        public static int GetTaskCompleteType(String tn)
        {
            if ("手动" == tn)
            {
                return (int)TaskCompleteType.tctManual;
            }
            return (int)TaskCompleteType.tctAutomatic;
        }

        /// <summary>
        /// Tells a plain number apart from a percentage; anything else gives vtNone.
        /// </summary>
        public static int GetValueType(String tn)
        {
            if ("值" == tn)
            {
                return (int)ValueType.vtNumber;
            }
            else if ("百分比" == tn)
            {
                return (int)ValueType.vtPercent;
            }
            return (int)ValueType.vtNone;
        }

        /// <summary>
        /// "VIP" must be uppercase to match; unmatched labels give hrtNone.
        /// </summary>
        public static int GetHeaderReachType(String tn)
        {
            if ("完成成就" == tn)
            {
                return (int)HeaderReachType.hrtAchievement;
            }
            else if ("VIP" == tn)
            {
                return (int)HeaderReachType.hrtVip;
            }
            else if ("活动" == tn)
            {
                return (int)HeaderReachType.hrtDays;
            }
            else if ("购买产品" == tn)
            {
                return (int)HeaderReachType.hrtPay;
            }
            return (int)HeaderReachType.hrtNone;
        }

        /// <summary>
        /// Maps six shop labels. stExpedition, stVacant and stMirage share their suffixes with
        /// ptExpedition, ptVacant and ptMirage in GetPriceType. Unmatched labels give stNone.
        /// </summary>
        public static int GetShopType(String tn)
        {
            if ("商店" == tn)
            {
                return (int)ShopType.stNormal;
            }
            else if ("地精商店" == tn)
            {
                return (int)ShopType.stGnome;
            }
            else if ("PVP商店" == tn)
            {
                return (int)ShopType.stPvp;
            }
            else if ("远征商店" == tn)
            {
                return (int)ShopType.stExpedition;
            }
            else if ("虚空商店" == tn)
            {
                return (int)ShopType.stVacant;
            }
            else if ("军舰商店" == tn)
            {
                return (int)ShopType.stMirage;
            }
            return (int)ShopType.stNone;
        }

        /// <summary>
        /// Because matching is on the whole string, the longer task label gives tstFinishTask and
        /// never tstTask, even though it ends with the shorter one; unmatched labels give tstNone.
        /// </summary>
        public static int GetTaskStoryType(String tn)
        {
            if ("战斗开始" == tn)
            {
                return (int)TaskStoryType.tstStartBattle;
            }
            else if ("游戏开始" == tn)
            {
                return (int)TaskStoryType.tstGameStart;
            }
            else if ("完成任务" == tn)
            {
                return (int)TaskStoryType.tstFinishTask;
            }
            else if ("任务" == tn)
            {
                return (int)TaskStoryType.tstTask;
            }
            else if ("VS" == tn)
            {
                return (int)TaskStoryType.tstVS;
            }
            else if ("关卡解锁" == tn)
            {
                return (int)TaskStoryType.tstUnlockLevel;
            }
            return (int)TaskStoryType.tstNone;
        }

        /// <summary>
        /// Maps five period labels to ValidTimeType members.
        /// </summary>
        public static int GetValidTimeType(string tn)
        {
            if ("日周期" == tn)
            {
                return (int)ValidTimeType.vttCDDay;
            }
            else if ("月周期" == tn)
            {
                return (int)ValidTimeType.vttMonth;
            }
            else if ("日有效期" == tn)
            {
                return (int)ValidTimeType.vttDays;
            }
            else if ("小时日有效期" == tn)
            {
                return (int)ValidTimeType.vttHours;
            }
            else if ("秒有效期" == tn)
            {
                return (int)ValidTimeType.vttSecond;
            }
            // Unknown labels, and the week period that has no value of its own, give vttNone.
            return (int)ValidTimeType.vttNone;
        }

        /// <summary>
        /// Maps six currency labels; unmatched labels give ptNone.
        /// </summary>
        public static int GetPriceType(string tn)
        {
            if ("水晶" == tn)
            {
                return (int)PriceType.ptCrystal;
            }
            else if ("金币" == tn)
            {
                return (int)PriceType.ptCoin;
            }
            else if ("荣誉" == tn)
            {
                return (int)PriceType.ptHonor;
            }
            else if ("远征币" == tn)
            {
                return (int)PriceType.ptExpedition;
            }
            else if ("虚空魂石" == tn)
            {
                return (int)PriceType.ptVacant;
            }
            else if ("帝国币" == tn)
            {
                return (int)PriceType.ptMirage;
            }
            return (int)PriceType.ptNone;
        }

        /// <summary>
        /// Maps three grade labels, from high to low.
        /// </summary>
        public static int GetPvpBattleType(string tn)
        {
            if ("上等" == tn)
            {
                return (int)PvpBattleType.pbtHigh;
            }
            else if ("中等" == tn)
            {
                return (int)PvpBattleType.pbtNormal;
            }
            else if ("下等" == tn)
            {
                return (int)PvpBattleType.pbtLow;
            }
            // Unknown labels fall back to pbtNone.
            return (int)PvpBattleType.pbtNone;
        }

        /// <summary>
        /// Maps two gift labels; any other label gives etNone.
        /// </summary>
        public static int GetExtractType(string tn)
        {
            if ("附加赠送" == tn)
            {
                return (int)ExtractType.etExtra;
            }
            else if ("首次赠送" == tn)
            {
                return (int)ExtractType.etFirstExtract;
            }
            return (int)ExtractType.etNone;
        }

        /// <summary>
        /// Maps five giving-rule labels; unmatched labels give gtNone.
        /// </summary>
        public static int GetGiveType(string tn)
        {
            if ("固定赠送" == tn)
            {
                return (int)GiveType.gtFixFree;
            }
            else if ("首冲赠送" == tn)
            {
                return (int)GiveType.gtFirstFree;
            }
            else if ("非首冲赠送" == tn)
            {
                return (int)GiveType.gtNotFirstFree;
            }
            else if ("月周期赠送" == tn)
            {
                return (int)GiveType.gtMonthGive;
            }
            else if ("限购一次" == tn)
            {
                return (int)GiveType.gtOneGive;
            }
            return (int)GiveType.gtNone;
        }

        /// <summary>
        /// Returns MailReadType members for deleting after reading or after collecting; any other
        /// label gives otNone.
        /// </summary>
        public static int GetReadType(string tn)
        {
            if ("读完删除" == tn)
            {
                return (int)MailReadType.otReadDel;
            }
            else if ("领完删除" == tn)
            {
                return (int)MailReadType.otGotDel;
            }
            return (int)MailReadType.otNone;
        }

        /// <summary>
        /// Uses separate if statements, but each one returns, so it behaves like an else-if chain:
        /// the first equal label wins and unmatched labels give rtNone. "Vip特权" is case-sensitive
        /// like the rest.
        /// </summary>
        public static int GetReachType(string tn)
        {
            if ("时间补给" == tn)
            {
                return (int)ReachType.rtTime;
            }
            if ("购买月卡" == tn)
            {
                return (int)ReachType.rtMonthCard;
            }
            if ("完成日常" == tn)
            {
                return (int)ReachType.rtFinshTask;
            }
            if ("等级补给" == tn)
            {
                return (int)ReachType.rtLv;
            }
            if ("Vip特权" == tn)
            {
                return (int)ReachType.rtVip;
            }
            if ("每日签到" == tn)
            {
                return (int)ReachType.rtSign;
            }
            return (int)ReachType.rtNone;
        }
    }
}
