using LitJson;
using ValleZo.Summoner.Model;

namespace ValleZo.Summoner.DataEngine
{
    /// <summary>
    /// Builds request bodies: the given parameter first, then the device signed with its time.
    /// </summary>
    public class ParamHelper
    {
        public static int ClientOsType;
        public static long ClientDeviceId;
        public static string ClientGame;
        public static string ClientChannel;
        public static string ClientLan;
        public static string ClientPackage;

        /// <summary>
        /// ignoreUser sends the request as no user (userId 0), as before a login.
        /// </summary>
        public static string getBaseParam(int tid, bool ignoreUser)
        {
            return getObjectParam("tid", tid, ignoreUser);
        }

        public static string getClassParam(string className, bool ignoreUser)
        {
            return getObjectParam("className", className, ignoreUser);
        }

        public static string getObjectParam(string name, JsonData value, bool ignoreUser)
        {
            DeviceModel device = new DeviceModel();
            device.did = ClientDeviceId;
            device.osType = ClientOsType;
            device.userId = ignoreUser ? 0 : DataManage.SharedInstance().UserId;
            device.lan = ClientLan;
            device.ch = ClientChannel;
            device.pk = ClientPackage;
            device.gid = ClientGame;
            device.time = DateTimeHelper.ParseNow();
            device.token = device.genToken(device.time);

            // Members left unset stay out of the body, so a resent body gains reqTime only after
            // a time-out.
            JsonData body = new JsonData();
            body[name] = value;
            body["device"] = JsonMapper.ToObject(LitConverter.ToSimplifyJson(device, true, true));
            return body.ToJson();
        }
    }
}
