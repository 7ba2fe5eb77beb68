/*
 * Carries a device's identity and session fields and derives a login token from userId, osType and
 * a time value, passed through MYSQLEncoder.
 */
namespace ValleZo.Summoner.Model
{
    public class DeviceModel
    {       
        public long did { get; set; }        
        public string version { get; set; }
        public int osType { get; set; }
        public int userId { get; set; }
        public int sourceId { get; set; }
        public string token { get; set; }
        public long time { get; set; }
        public long reqTime { get; set; }

        /// <summary>
        /// 语言
        /// </summary>
        public string lan { get; set; }
        /// <summary>
        /// 通道
        /// </summary>
        public string ch { get; set; }
        /// <summary>
        /// 产品
        /// </summary>
        public string pk { get; set; }
        /// <summary>
        /// 游戏
        /// </summary>
        public string gid { get; set; }
        /// <summary>
        /// 次数
        /// </summary>
        public int vs { get; set; }
        

        /// <summary>
        /// Passing 0 or nothing uses the time field instead. Example: userId 5, osType 1, time 100
        /// gives pint = 100 * 2 + 5 = 205, so "5_205_1" is handed to Md5.
        /// </summary>
        public string genToken(long timespan = 0)
        {
            if (timespan == 0)
                timespan = this.time;
            long pint = timespan * (osType + 1) + userId;

            string chstr = string.Format("{0}_{1}_{2}", userId, pint, osType);          
            return MYSQLEncoder.Md5(chstr);
        }

        /// <summary>
        /// Builds the same "userId_pint_osType" string as genToken; only the final call differs,
        /// Md5Ext instead of Md5.
        /// </summary>
        public string genTokenExt(long timespan =0)
        {
            if (timespan == 0)
                timespan = time;
            long pint = timespan * (osType + 1) + userId;
            string chstr = string.Format("{0}_{1}_{2}", userId, pint, osType);           
            return MYSQLEncoder.Md5Ext(chstr);
        }
    }
}
