/*
 * Checks the model layer in memory: property storage and ext values on model objects, change
 * events, base64 model encoding, deep copy and merge helpers, the expression parser, time and text
 * helpers, and the label-to-code lookups for skills and enums. Nothing here touches the server or
 * storage. The one global switch it flips is restored in a finally block, so later tests see the
 * default.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using PelvoTor.Parser;
using ValleZo.Summoner.Model;
using ValleZo.Summoner.Model.Skill;
using Xunit;
using ValueType = ValleZo.Summoner.Model.ValueType;

namespace Summoner.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ObjectBase_StoresPropertiesAndExtValues()
        {
            var version = new AppVersion { tid = 2, versionName = "1.0" };
            Assert.Equal("1.0", version.GetPropertyObject("versionName"));
            version.SetProperty("osType", typeof(int), 3);
            Assert.Equal(3, version.osType);
            Assert.Equal(3, version.GetProperty("osType", typeof(int)));
            // A property never set reads back as the type's default, 0 here.
            Assert.Equal(0, version.GetProperty("isDelete", typeof(int)));
            Assert.Equal(5, ObjectBase.DecodeObjectValue<int>(ObjectBase.EncodeObjectValue(5)));
            // CompareTo orders by tid: 1 sorts before 2, and equal tids compare as 0.
            Assert.True(new AppVersion { tid = 1 }.CompareTo(version) < 0);
            Assert.True(version.CompareTo(new AppVersion { tid = 1 }) > 0);
            Assert.Equal(0, version.CompareTo(new AppVersion { tid = 2 }));
            // A name with no declared property is still stored and can be read back.
            version.SetProperty("note", typeof(string), "kept");
            Assert.Equal("kept", version.GetPropertyObject("note"));

            var entity = new GDAssetEntity();
            entity.SetExtObjectValue("k", 5);
            // A second write to an ext key replaces the first, and GetPropertyObject finds ext
            // values too.
            entity.SetExtObjectValue("k", 6);
            Assert.Equal(6, entity.GetExtObjectValue("k"));
            Assert.Null(entity.GetExtObjectValue("x"));
            Assert.Equal(6, entity.GetPropertyObject("k"));
        }

        [Fact]
        public void PropertyChanged_FiresOnlyOnARealChange()
        {
            var version = new AppVersion();
            var changes = new List<string>();
            version.PropertyChanged += (s, e) => changes.Add(e.PropertyName + ":" + e.OldValue + ">" + e.NewValue);
            version.osType = 1;
            version.osType = 1;
            version.osType = 2;
            version.versionName = "a";
            version.versionName = "a";
            // Writing the value a property already holds fires nothing. An unset string's old
            // value prints as empty.
            Assert.Equal(new[] { "osType:0>1", "osType:1>2", "versionName:>a" }, changes);
        }

        [Fact]
        public void ModelEncoding_StoresBase64_AndReadsTheValueBack()
        {
            // The flag is static, so it is reset in finally; otherwise every later test would see
            // encoded storage.
            ObjectBase.IS_MODEL_ENCODING = true;
            try
            {
                var version = new AppVersion { versionName = "1.0", osType = 7 };
                // The raw store holds base64 of the UTF-8 bytes while the getter returns the plain
                // value.
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("1.0")), version._pros["versionName"]);
                Assert.Equal("1.0", version.versionName);
                Assert.Equal(7, version.osType);
            }
            finally
            {
                ObjectBase.IS_MODEL_ENCODING = false;
            }
        }

        [Fact]
        public void DeepCopyHelper_CopiesComparesChecksAndSplits()
        {
            var from = new GDAssetEntity { assetName = "a", assetSize = 4 };
            // Copy overwrites every property of the target, so codeUrl "u" becomes the source's
            // null.
            var copy = (GDAssetEntity)DeepCopyHelper.Copy(new GDAssetEntity { codeUrl = "u" }, from);
            Assert.Equal("a", copy.assetName);
            Assert.Null(copy.codeUrl);
            Assert.True(DeepCopyHelper.compareObject(copy, from, false, null));
            copy.assetSize = 5;
            Assert.False(DeepCopyHelper.compareObject(copy, from, false, null));
            // Listing assetSize as ignored makes the objects compare equal despite 5 versus 4.
            Assert.True(DeepCopyHelper.compareObject(copy, from, false, new List<string> { "assetSize" }));
            Assert.False(DeepCopyHelper.CheckProsEmpty(copy, new[] { "assetName", "assetSize" }));
            Assert.True(DeepCopyHelper.CheckProsEmpty(copy, new[] { "codeSize" }));
            // Non-numeric parts are skipped: "1,x,3" gives 1 and 3.
            Assert.Equal(new[] { 1, 3 }, DeepCopyHelper.GenSplitList("1,x,3"));
            // Empty parts and line breaks are dropped but spaces are kept, giving "a" and " b".
            Assert.Equal(new[] { "a", " b" }, DeepCopyHelper.GenSplitStringList("a,,\r\n, b"));
        }

        [Fact]
        public void UpdateObject_AddsReplacesOrCopiesByMode()
        {
            Func<ModDataType, GDAssetEntity> update = mode => (GDAssetEntity)DeepCopyHelper.UpdateObject(
                new GDAssetEntity { assetSize = 3, codeSize = 4, assetName = "a" },
                new GDAssetEntity { assetSize = 5, codeSize = 0, assetName = "b" }, mode);
            var added = update(ModDataType.mdtUpdate);
            // mdtUpdate adds numbers (3 + 5 = 8, 4 + 0 = 4) and replaces the string with "b".
            Assert.Equal(new object[] { 8, 4, "b" }, new object[] { added.assetSize, added.codeSize, added.assetName });
            var replaced = update(ModDataType.mdtNotnullReplace);
            // mdtNotnullReplace takes only non-zero values, so 5 replaces 3 but 0 leaves 4.
            Assert.Equal(new object[] { 5, 4 }, new object[] { replaced.assetSize, replaced.codeSize });
            var copied = update(ModDataType.mdtReplace);
            // mdtReplace copies everything, zeros included.
            Assert.Equal(new object[] { 5, 0 }, new object[] { copied.assetSize, copied.codeSize });
        }

        [Fact]
        public void CalExpressionInt_EvaluatesAFormula()
        {
            // (2 + 3) × max(4, 6) = 5 × 6 = 30; floor(10 / 4) = floor(2.5) = 2.
            Assert.Equal(30, DeepCopyHelper.CalExpressionInt("(2 + 3) * max(4, 6)"));
            Assert.Equal(2, DeepCopyHelper.CalExpressionInt("floor(10 / 4)"));
        }

        [Fact]
        public void Parser_KeepsPrecedence_AndGivesNaNForWhatItCannotRead()
        {
            // 4^2 = 16 is taken first, then 3 × 16 = 48, plus 2 gives 50.
            Assert.Equal(50.0, Parser.Evaluate("2+3*4^2"));
            // Unary minus binds looser than ^: -(2^2) = -4.
            Assert.Equal(-4.0, Parser.Evaluate("-2^2"));
            Assert.Equal(4.0, Parser.Evaluate("-(3-5)*2"));
            // ^ groups from the right: 3^0 = 1, then 2^1 = 2, whereas grouping from the left would
            // give 1.
            Assert.Equal(2.0, Parser.Evaluate("2^3^0"));
            Assert.Equal(3.0, Parser.Evaluate("7%4"));
            // Unknown functions, variables and unclosed brackets all give NaN rather than
            // throwing.
            Assert.Equal(double.NaN, Parser.Evaluate("foo(1)"));
            Assert.Equal(double.NaN, Parser.Evaluate("x+1"));
            Assert.Equal(double.NaN, Parser.Evaluate("(1+"));
            // 0/0 is NaN, which CalExpressionInt turns into 0.
            Assert.Equal(0, DeepCopyHelper.CalExpressionInt("0/0"));
        }

        [Fact]
        public void DateTimeHelper_CountsLocalMillisecondsFrom1970()
        {
            // 86401000 ms is one day plus one second after 1970, read in local time.
            Assert.Equal("1970.01.02 00:00:01", DateTimeHelper.getTimeString(86401000));
            Assert.Equal(86401000, DateTimeHelper.Parse(new DateTime(1970, 1, 2, 0, 0, 1)));
            // The two readings of now may differ only by the time between the calls, under one
            // second.
            Assert.InRange(DateTimeHelper.ParseNow() - DateTimeHelper.Parse(DateTime.Now), 0, 1000);
            Assert.Equal(86400000, DateTimeHelper.ParseDateDay(1) - DateTimeHelper.ParseDateDay(0));
            Assert.InRange(DateTimeHelper.GetWeekDay(0), 1, 7);
        }

        [Fact]
        public void TextHelpers_FormatEscapeAndSign()
        {
            // 1536 bytes = 1.5 × 1024, shown as KB with up to two decimals in the current
            // culture's format.
            Assert.Equal(string.Format("{0:0.##} KB", 1.5), FileSizeHelper.FormatFileSize(1536));
            // Both the quote and the backslash get a backslash in front.
            Assert.Equal("a\\'b\\\\", MYSQLEncoder.getSqlString("a'b\\"));
            var device = new DeviceModel { userId = 3, osType = 1, time = 10 };
            // The token is the MD5 of a string built from the device's fields, and genTokenExt
            // gives a 32-character value.
            Assert.Equal(MYSQLEncoder.Md5("3_23_1"), device.genToken());
            Assert.Equal(32, device.genTokenExt().Length);
            var report = new ErrorReport { message = "m", version = "1" };
            report.GenToken();
            Assert.Equal(MYSQLEncoder.Md5("0,1,m,"), report.token);
        }

        [Fact]
        public void SkillUtils_ReadStatsAndLabels()
        {
            // Entries split on newlines and commas. "+10" is a plain value of type 1, and "5%"
            // becomes 0.05 of type 2. The third label matches no stat, so it is dropped.
            var values = SkillUtils.getValueList("力量+10\n敏捷5%,未知3");
            Assert.Equal(new[] { ItemEffect.Power, ItemEffect.Agility }, values.Select(v => v.name));
            Assert.Equal(10f, values[0].value);
            Assert.Equal(1, values[0].valueType);
            Assert.Equal(0.05f, values[1].value, 5);
            Assert.Equal(2, values[1].valueType);
            Assert.Equal(3, SkillUtils.GetSkillType("觉醒"));
            Assert.Equal((int)AttackRange.All, SkillUtils.GetAttackRange("全体"));
            Assert.Equal((int)DamageType.Magic, SkillUtils.GetDamageType("魔法"));
            Assert.Equal((int)Side.Enemy, SkillUtils.GetSideType("敌方"));
            Assert.Equal((int)SpellType.Healing, SkillUtils.GetSpellType("治疗"));
            // An unmatched spell label gives 0.
            Assert.Equal(0, SkillUtils.GetSpellType("?"));
        }

        [Fact]
        public void CheckValueType_LongerStatNameWins()
        {
            // The Hp label is the tail of the MaxHp label, so the longer match must win; empty
            // text gives null.
            Assert.Equal(ItemEffect.MaxHp, SkillUtils.checkValueType("最大生命值100").name);
            Assert.Equal(ItemEffect.Hp, SkillUtils.checkValueType("生命值100").name);
            Assert.Null(SkillUtils.checkValueType(""));
        }

        [Fact]
        public void EnumUtils_GiveTheCodeOfEachLabel()
        {
            Assert.Equal((int)GameAfficheType.gatPayCash, EnumUtils.GetGameAfficheType("储值"));
            Assert.Equal((int)PayType.ptGoogleStore, EnumUtils.getPayType("googlestore"));
            Assert.Equal((int)QualityItemType.qitPurple, EnumUtils.getItemQualityType("紫色"));
            Assert.Equal((int)QualityItemRare.qirExcellent, EnumUtils.getItemRateType("卓越"));
            Assert.Equal((int)ActivityType.gatLevelReward, EnumUtils.GetActivityType("副本掉落数量"));
            Assert.Equal((int)TownTaskType.tttPatrol, EnumUtils.GetTownTaskType("巡逻"));
            Assert.Equal((int)TaskTriggerType.tttBattleStart, EnumUtils.GetTaskTriggerType("战斗开始"));
            Assert.Equal((int)TaskCompleteType.tctManual, EnumUtils.GetTaskCompleteType("手动"));
            Assert.Equal((int)ValueType.vtNumber, EnumUtils.GetValueType("值"));
            Assert.Equal((int)HeaderReachType.hrtDays, EnumUtils.GetHeaderReachType("活动"));
            Assert.Equal((int)ShopType.stVacant, EnumUtils.GetShopType("虚空商店"));
            Assert.Equal((int)TaskStoryType.tstVS, EnumUtils.GetTaskStoryType("VS"));
            Assert.Equal((int)ValidTimeType.vttHours, EnumUtils.GetValidTimeType("小时日有效期"));
            Assert.Equal((int)PriceType.ptMirage, EnumUtils.GetPriceType("帝国币"));
            Assert.Equal((int)PvpBattleType.pbtLow, EnumUtils.GetPvpBattleType("下等"));
            Assert.Equal((int)ExtractType.etFirstExtract, EnumUtils.GetExtractType("首次赠送"));
            Assert.Equal((int)GiveType.gtOneGive, EnumUtils.GetGiveType("限购一次"));
            Assert.Equal((int)MailReadType.otGotDel, EnumUtils.GetReadType("领完删除"));
            Assert.Equal((int)ReachType.rtSign, EnumUtils.GetReachType("每日签到"));
        }

        [Fact]
        public void EnumUtils_FallBackForAnUnknownLabel()
        {
            Func<string, int>[] zero = { EnumUtils.GetGameAfficheType, EnumUtils.getPayType, EnumUtils.getItemQualityType,
                EnumUtils.getItemRateType, EnumUtils.GetActivityType, EnumUtils.GetTownTaskType, EnumUtils.GetValueType,
                EnumUtils.GetHeaderReachType, EnumUtils.GetShopType, EnumUtils.GetTaskStoryType, EnumUtils.GetValidTimeType,
                EnumUtils.GetPriceType, EnumUtils.GetPvpBattleType, EnumUtils.GetExtractType, EnumUtils.GetGiveType,
                EnumUtils.GetReadType, EnumUtils.GetReachType };
            // Each of these lookups gives 0 for a label it does not know.
            Assert.All(zero, f => Assert.Equal(0, f("?")));
            // These two fall back to a named member instead of 0, and "VIP特权" is not a reach type.
            Assert.Equal((int)TaskTriggerType.tttUnlockLevel, EnumUtils.GetTaskTriggerType("?"));
            Assert.Equal((int)TaskCompleteType.tctAutomatic, EnumUtils.GetTaskCompleteType("?"));
            Assert.Equal(0, EnumUtils.GetReachType("VIP特权"));
        }

        [Fact]
        public void ClientInfo_AnswersWithoutUnity()
        {
            var ex = new ClientException("m", "at Somewhere()");
            // The stack trace given to the constructor is kept as is. With no engine running,
            // system info is null and the IDE flag is 0.
            Assert.Equal("at Somewhere()", ex.StackTrace);
            Assert.Null(ex.SystemInfo);
            Assert.Equal(0, ex.IsIde);
            Assert.True(ClientException.CheckWifi());
            Assert.IsType<SystemInfo>(SystemInfo.getRespSystem().obj);
            var info = new AppInfo { appleId = "x", version = new AppVersion { versionName = "1" } };
            Assert.Equal("1", info.version.versionName);
        }
    }
}
