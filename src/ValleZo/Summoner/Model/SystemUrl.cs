/*
 * Holds a server address and a flag telling whether version checking applies. Both are read and
 * written through _GP and _SP under their property names.
 */
using ValleZo.Summoner.Model;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 与服务器通讯的地址对象
    /// </summary>
    public class SystemUrl : ModelBase
    {
        /// <summary>
        /// 通讯地址
        /// </summary> 
        public string url
        {
            get { return this._GP<string>("url"); }
            set { this._SP<string>("url", value); }
        }

        /// <summary>
        /// 版本验证状态（0：需要验证 1：不需要验证）
        /// </summary> 
        public int versionState
        {
            get { return this._GP<int>("versionState"); }
            set { this._SP<int>("versionState", value); }
        }
    }
}
