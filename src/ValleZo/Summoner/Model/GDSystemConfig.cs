/*
 * Holds one configuration entry as a key, a value and an extra attribute. All three are strings
 * read and written through _GP and _SP under their property names. SystemConfig derives from it
 * without adding members.
 */
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class GDSystemConfig : GameDataBase
    {
        /// <summary>
        /// 配置项的key
        /// </summary>
        public string ckey
        {
            get { return this._GP<string>("ckey"); }
            set { this._SP<string>("ckey", value); }
        }

        /// <summary>
        /// 配置项的值
        /// </summary>
        public string cvalue
        {
            get { return this._GP<string>("cvalue"); }
            set { this._SP<string>("cvalue", value); }
        }

        /// <summary>
        /// 配置项的扩展属性
        /// </summary>
        public string cextend
        {
            get { return this._GP<string>("cextend"); }
            set { this._SP<string>("cextend", value); }
        }
    }
}
