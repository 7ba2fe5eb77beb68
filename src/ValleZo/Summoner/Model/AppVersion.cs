/*
 * Carries an app version record: platform type, version name, update descriptions in three
 * language variants, a download address and an application id. Each property reads and writes
 * through _GP and _SP of ModelBase, using a string key identical to the property name. The type
 * declares no fields of its own.
 */
using ValleZo.Summoner.Model;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 与服务器通讯的版本信息
    /// </summary>
    public class AppVersion : ModelBase
    {
        /// <summary>
        /// 操作系统类型(0:android;1:ios)
        /// </summary>
        public int osType
        {
            // The getter and setter of each property name the same literal key. A key changed in
            // only one of them would make reads and writes use different keys. The odd spelling of
            // appcationId is part of its key.
            get { return this._GP<int>("osType"); }
            set { this._SP<int>("osType", value); }
        }

        /// <summary>
        /// 版本名称
        /// </summary>
        public string versionName
        {
            get { return this._GP<string>("versionName"); }
            set { this._SP<string>("versionName", value); }
        }

        /// <summary>
        /// 更新描述简体
        /// </summary>
        public string updateDesc
        {
            get { return this._GP<string>("updateDesc"); }
            set { this._SP<string>("updateDesc", value); }
        }

        /// <summary>
        /// 更新描述繁体
        /// </summary>
        public string updateDesc_hant
        {
            get { return this._GP<string>("updateDesc_hant"); }
            set { this._SP<string>("updateDesc_hant", value); }
        }

        /// <summary>
        /// 更新描述英文
        /// </summary>
        public string updateDesc_en
        {
            get { return this._GP<string>("updateDesc_en"); }
            set { this._SP<string>("updateDesc_en", value); }
        }

        /// <summary>
        /// 下载地址(从appstore，google跳转,或游戏内更新都用这个字段值)
        /// </summary>
        public string downloadUrl
        {
            get { return this._GP<string>("downloadUrl"); }
            set { this._SP<string>("downloadUrl", value); }
        }

        /// <summary>
        /// 游戏ID(预留字段)
        /// </summary>
        public string appcationId
        {
            get { return this._GP<string>("appcationId"); }
            set { this._SP<string>("appcationId", value); }
        }
    }
}
