using UnityEngine;
using System;

namespace ValleZo.Summoner.Model.Skill
{
    public class proValue
    {
        public string name;
        public float value;
        public int valueType;
    }

    public class EnumUtils
    {
        public static int GetGameAfficheType(String str)
        {
            // Returns 0 for unknown or null labels; the caller must treat 0 as "no type".
            if ("充值水晶" == str) return (int)GameAfficheType.gatPaySapphires;
            else if ("等级提升" == str) return (int) GameAfficheType.gatLvup;
            else if ("消费水晶" == str) return (int) GameAfficheType.gatDraw;
            else if ("内购产品" == str) return (int) GameAfficheType.gatGoodsProduct;
            else if ("活动" == str) return (int) GameAfficheType.gatActivity;
            else if ("签到" == str) return (int)GameAfficheType.gatSignIn;
            else if ("储值" == str) return (int) GameAfficheType.gatOtherProduct;
            else return 0;
        }

        public static int getPayType(String str)
        {
            if ("appstore" == str) return (int) PayType.ptAppstore;
            else if ("googlestore" == str) return (int)PayType.ptGooglestore;
            else return 0;
        }
        public static int getItemQualityType(String str)
        {
            if ("白色" == str) return (int)ItemQualityType.iqtWhite;
            else if ("绿色" == str) return (int)ItemQualityType.iqtGreen;
            else if ("蓝色" == str) return (int)ItemQualityType.iqtBlue;
            else if ("紫色" == str) return (int)ItemQualityType.iqtPurple;
            else if ("橙色" == str) return (int)ItemQualityType.iqtOrange;
            else return 0;
        }
        public static int getItemRateType(String str)
        {
            if ("精炼" == str) return (int)ItemRateType.irtRefine;
            else if ("卓越" == str) return (int)ItemRateType.irtSuperior;
            else return 0;
        }
        public static int GetActivityType(String tn)
        {
            if ("秘境次数" == tn)
            {
                return (int)ActivityType.atSecretTcount;
            }
            else if ("远征金币" == tn)
            {
                return (int)ActivityType.atFarGold;
            }
            else if ("竞技场荣誉" == tn)
            {
                return (int)ActivityType.atArenaHonor;
            }
            else if ("商店物品" == tn)
            {
                return (int)ActivityType.atShopProduct;
            }
            else if ("副本掉落数量" == tn)
            {
                return (int)ActivityType.atDramaDrop;
            }
            return 0;
        }

        public static int GetTownTaskType(String tn)
        {
            if ("寻宝" == tn)
            {
                return (int)TownTaskType.xunbao;
            }
            else if ("战斗" == tn)
            {
                return (int)TownTaskType.zhandou;
            }
            else if ("巡逻" == tn)
            {
                return (int)TownTaskType.xunluo;
            }
            else if ("探索" == tn)
            {
                return (int)TownTaskType.tansuo;
            }
            return 0;
        }

        public static int GetTaskTriggerType(String tn)
        {
            if ("游戏开始" == tn)
            {
                return (int)TutorialTriggerType.gameStart;
            }
            else if ("战斗开始" == tn)
            {
                return (int)TutorialTriggerType.battleStart;
            }
            // Any label other than the two listed becomes taskStart, including null and typos.
            return (int)TutorialTriggerType.taskStart;
        }

        public static int GetTaskCompleteType(String tn)
        {
            if ("手动" == tn)
            {
                return (int)TutorialCompleteType.taskCompleteHand;
            }
            // Only the exact label for manual is manual; everything else is automatic.
            return (int)TutorialCompleteType.taskCompleteAuto;
        }

        public static int GetValueType(String tn)
        {
            if ("值" == tn)
            {
                return (int)ValueType.vtValue;
            }
            else if ("百分比" == tn)
            {
                return (int)ValueType.vtPercent;
            }
            return (int)ValueType.vtNone;
        }

        public static int GetHeaderReachType(String tn)
        {
            if ("完成成就" == tn)
            {
                return (int)HeaderReachType.hrtAchiReach;
            }
            else if ("VIP" == tn)
            {
                return (int)HeaderReachType.hrtVipReach;
            }
            else if ("活动" == tn)
            {
                return (int)HeaderReachType.hrtActiveReach;
            }
            else if ("购买产品" == tn)
            {
                return (int)HeaderReachType.hrtGoodsReach;
            }
            return (int)HeaderReachType.hrtNone;
        }

        public static int GetShopType(String tn)
        {
            if ("商店" == tn)
            {
                return (int)ShopType.shopNormal;
            }
            else if ("地精商店" == tn)
            {
                return (int)ShopType.shopHighland;
            }
            else if ("PVP商店" == tn)
            {
                return (int)ShopType.shopPvp;
            }
            else if ("远征商店" == tn)
            {
                return (int)ShopType.shopFar;
            }
            else if ("虚空商店" == tn)
            {
                return (int)ShopType.shopClash;
            }
            else if ("军舰商店" == tn)
            {
                return (int)ShopType.shopMarine;
            }
            return (int)ShopType.shopNone;
        }

        public static int GetTaskStoryType(String tn)
        {
            if ("战斗开始" == tn)
            {
                return (int)TaskStoryType.battleStart;
            }
            else if ("游戏开始" == tn)
            {
                return (int)TaskStoryType.gameStart;
            }
            else if ("完成任务" == tn)
            {
                return (int)TaskStoryType.taskEnd;
            }
            else if ("任务" == tn)
            {
                return (int)TaskStoryType.taskStart;
            }
            else if ("VS" == tn)
            {
                return (int)TaskStoryType.userVsopen;
            }
            else if ("关卡解锁" == tn)
            {
                return (int)TaskStoryType.pveOpen;
            }
            return (int)TaskStoryType.none;
        }

        public static int GetValidTimeType(string tn)
        {
            if ("日周期" == tn)
            {
                return (int)ValidTimeType.day;
            }
            else if ("月周期" == tn)
            {
                return (int)ValidTimeType.month;
            }
            else if ("日有效期" == tn)
            {
                return (int)ValidTimeType.validDay;
            }
            else if ("小时日有效期" == tn)
            {
                return (int)ValidTimeType.validHourDay;
            }
            else if ("秒有效期" == tn)
            {
                return (int)ValidTimeType.validSecond;
            }
            // Unknown labels default to week, not to a none value, so typos go unnoticed.
            return (int)ValidTimeType.week;
        }

        public static int GetPriceType(string tn)
        {
            if ("水晶" == tn)
            {
                return (int)PriceType.ptDiamond;
            }
            else if ("金币" == tn)
            {
                return (int)PriceType.ptGold;
            }
            else if ("荣誉" == tn)
            {
                return (int)PriceType.ptExploit;
            }
            else if ("远征币" == tn)
            {
                return (int)PriceType.ptExpedition;
            }
            else if ("虚空魂石" == tn)
            {
                return (int)PriceType.ptClashSoul;
            }
            else if ("帝国币" == tn)
            {
                return (int)PriceType.ptMarine;
            }
            return (int)PriceType.ptNone;
        }

        public static int GetPvpBattleType(string tn)
        {
            if ("上等" == tn)
            {
                return (int)BattleItemTypes.GoodPlayer;
            }
            else if ("中等" == tn)
            {
                return (int)BattleItemTypes.MiddlePlayer;
            }
            else if ("下等" == tn)
            {
                return (int)BattleItemTypes.BadPlayer;
            }
            // Unknown labels fall back to All.
            return (int)BattleItemTypes.All;
        }

        public static int GetExtractType(string tn)
        {
            if ("附加赠送" == tn)
            {
                return (int)ExtractType.extraGive;
            }
            else if ("首次赠送" == tn)
            {
                return (int)ExtractType.FirstGive;
            }
            return (int)ExtractType.none;
        }

        public static int GetGiveType(string tn)
        {
            if ("固定赠送" == tn)
            {
                return (int)GiveType.gtNormalGive;
            }
            else if ("首冲赠送" == tn)
            {
                return (int)GiveType.gtFirstGive;
            }
            else if ("非首冲赠送" == tn)
            {
                return (int)GiveType.gtNotFirstGive;
            }
            else if ("月周期赠送" == tn)
            {
                return (int)GiveType.gtMonthGive;
            }
            else if ("限购一次" == tn)
            {
                return (int)GiveType.gtLimitOne;
            }
            return (int)GiveType.gtNone;
        }

        public static int GetReadType(string tn)
        {
            if ("读完删除" == tn)
            {
                return (int)ReadType.readRemove;
            }
            else if ("领完删除" == tn)
            {
                return (int)ReadType.getRemove;
            }
            return (int)ReadType.rtNone;
        }

        public static int GetReachType(string tn)
        {
            // Labels match exactly and are case-sensitive, so "VIP特权" does not match "Vip特权".
            if ("时间补给" == tn)
            {
                return (int)ReachType.TimeReach;
            }
            if ("购买月卡" == tn)
            {
                return (int)ReachType.MonthReach;
            }
            if ("完成日常" == tn)
            {
                return (int)ReachType.TaskReach;
            }
            if ("等级补给" == tn)
            {
                return (int)ReachType.LevelReach;
            }
            if ("Vip特权" == tn)
            {
                return (int)ReachType.VipReach;
            }
            if ("每日签到" == tn)
            {
                return (int)ReachType.DaySignoff;
            }
            return (int)ReachType.rtNone;
        }
    }
}
