using ValleZo.Summoner.Easy4net.CustomAttributes;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// These are auto-properties, not _GP/_SP bag entries. Setting them raises no PropertyChanged,
    /// and ObjectBase.GetProperty returns null for them.
    /// </summary>
    public class FcmPushMsg : ObjectBase
    {
        /// <summary>
        /// fcm发送者ID 
        /// </summary>
        public string sender_id { set; get; }

        /// <summary>
        /// fcm接收者服务ID
        /// </summary>
        public string server_key { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string deviceId { get; set; }

        /// <summary>
        /// 推送标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 推送内容
        /// </summary>
        public string content { set; get; }

        /// <summary>
        /// 推送图标
        /// </summary>
        public string icon { set; get; }

        /// <summary>
        /// 推送声音文件
        /// </summary>
        public string sound { set; get; }
    }
}
