/*
 * Exercises the data layer against real files: starting the manager, per-user and shared custom
 * values, saving model objects by property, the app-state switch, request-body building and the
 * JSON converter's flags. Most tests first build a Host, which starts the shared DataManage on a
 * fresh temporary storage folder. Opening a second DataManage or FilePersistence on that same
 * folder shows what was actually written to disk, not just held in memory.
 */
using System.IO;
using GameHost;
using LitJson;
using ValleZo.Summoner.DataEngine;
using ValleZo.Summoner.Model;
using Xunit;

namespace Summoner.Tests
{
    public class DataTests
    {
        [Fact]
        public void StartManager_KeepsTheDeviceId_AndRegistersTheStorage()
        {
            using var host = new Host();
            // The device ID exists once Host has run StartManager. It must be positive, and a
            // second start on the same storage folder below must leave it unchanged.
            long id = ParamHelper.ClientDeviceId;
            Assert.True(id > 0);
            Assert.Equal("en", ParamHelper.ClientLan);
            Assert.Equal("7", ParamHelper.ClientGame);
            Assert.Same(host.Storage, ProviderManage.SharedInstance().Persistence);

            // A parameterless StartManager uses the Persistence set on this instance and registers
            // it with ProviderManage in place of the Host's storage.
            var next = new DataManage { Persistence = new FilePersistence(Path.Combine(host.Root, "storage")) };
            next.StartManager();
            Assert.Equal(id, ParamHelper.ClientDeviceId);
            Assert.Same(next.Persistence, ProviderManage.SharedInstance().Persistence);
        }

        [Fact]
        public void CustomValues_ArePerUserOrShared_AndReadBackFromStorage()
        {
            using var host = new Host();
            // UserId 42 scopes every value not flagged as shared; the true argument on "lang"
            // makes that one shared.
            var data = new DataManage { Persistence = host.Storage, UserId = 42 };
            data.SetCustomValue("sound", 5);
            data.SetCustomValue("lang", "fr", true);
            data.SetCustomValue("vol", 0.5f);
            data.SetCustomValue("gold", 500L);
            data.SetCustomValue("gone", 1);
            // Setting null removes the value, so "gone" reads back as int's default 0 rather than
            // 1.
            data.SetCustomValue("gone", null);

            // A new manager on the same folder can only get these values from the files, so each
            // assert shows the int, string, float or long value was written.
            var fresh = new DataManage { Persistence = new FilePersistence(Path.Combine(host.Root, "storage")), UserId = 42 };
            Assert.Equal(5, fresh.GetCusomValue<int>("sound"));
            Assert.Equal(5, fresh.GetCusomValue<int>("sound"));
            Assert.Equal("fr", fresh.GetCusomValue<string>("lang", true));
            Assert.Equal(0.5f, fresh.GetCusomValue<float>("vol"));
            Assert.Equal(500L, fresh.GetCusomValue<long>("gold"));
            Assert.Equal(0, fresh.GetCusomValue<int>("gone"));
            // Switching to user 7 hides user 42's values, so "sound" reads 0.
            fresh.UserId = 7;
            Assert.Equal(0, fresh.GetCusomValue<int>("sound"));
        }

        [Fact]
        public void ObjectInfo_SavesAndLoadsAllOrOneProperty()
        {
            using var host = new Host();
            var version = new AppVersion { tid = 3, osType = 2, versionName = "1.2.0", isNewCard = true };
            DataBase.SaveObjectInfo(host.Storage, version, "version");

            var all = new AppVersion();
            DataBase.LoadObjectInfo(host.Storage, all, "version");
            Assert.Equal(3, all.tid);
            Assert.Equal(2, all.osType);
            Assert.Equal("1.2.0", all.versionName);
            Assert.True(all.isNewCard);

            var one = new AppVersion();
            // Naming one property loads only that property; osType stays 0 even though the saved
            // object holds 2.
            DataBase.LoadObjectInfo(host.Storage, one, "version", "versionName");
            Assert.Equal("1.2.0", one.versionName);
            Assert.Equal(0, one.osType);
        }

        [Fact]
        public void AppState_IsTestUntilTheSystemUrlIsSet()
        {
            var data = new DataManage();
            // With no systemUrl the app counts as test; a systemUrl whose versionState is 3 makes
            // it product.
            Assert.Equal(AppState.asTest, data.GetAppState());
            data.systemUrl = new SystemUrl { versionState = 3 };
            Assert.Equal(AppState.asProduct, data.GetAppState());
        }

        [Fact]
        public void ParamHelper_PutsTheParameterBeforeTheSignedDevice()
        {
            using var host = new Host();
            DataManage.SharedInstance().UserId = 42;
            // The body must start with className and then the device. Its userId comes from the
            // shared DataManage, and its token must equal genToken of its own time, which is the
            // check GameServer.Answer makes.
            string body = ParamHelper.getClassParam("Hero", false);
            Assert.StartsWith("{\"className\":\"Hero\",\"device\":{", body);
            DeviceModel device = JsonMapper.ToObject<ReqBase>(body).device;
            Assert.Equal(42, device.userId);
            Assert.Equal(device.genToken(device.time), device.token);
            // With true as the second argument the device's userId is 0 despite UserId 42, and 4
            // is sent as tid.
            Assert.Equal(0, JsonMapper.ToObject<ReqBase>(ParamHelper.getBaseParam(4, true)).device.userId);
            Assert.Equal(4, (int)JsonMapper.ToObject(ParamHelper.getBaseParam(4, true))["tid"]);
        }

        [Fact]
        public void LitConverter_FlagsShapeTheSimplifiedForm()
        {
            var device = new DeviceModel { did = 5 };
            // The first flag drops null fields and the second drops zero values, as the two
            // asserts below show. With both flags set, only did remains.
            Assert.Equal("{\"did\":5}", LitConverter.ToSimplifyJson(device, true, true));
            Assert.Contains("\"version\":null", LitConverter.ToSimplifyJson(device, false, true));
            Assert.Contains("\"osType\":0", LitConverter.ToSimplifyJson(device, true, false));
            Assert.Contains("\n", LitConverter.ToJson(device, true));

            var version = new AppVersion { versionName = "2.0", osType = 1 };
            var back = LitConverter.ToSimplifyObject<AppVersion>(LitConverter.ToJson(version, false), true);
            Assert.Equal("2.0", back.versionName);
            Assert.Equal(1, back.osType);

            // With true, the unknown "extra" field is ignored and obj stays raw JsonData; with
            // false, the same kind of unknown field throws JsonException.
            var reply = LitConverter.ToSimplifyObject<RespCommonObjectExt>("{\"state\":1,\"obj\":{\"a\":[1,2]},\"extra\":2}", true);
            Assert.IsType<JsonData>(reply.obj);
            Assert.Throws<JsonException>(() => LitConverter.ToSimplifyObject<RespBase>("{\"extra\":2}", false));
        }
    }
}
