/*
 * Holds, process-wide, the services the model layer calls, such as the Persistence used by
 * AssetEntity, plus the account validity flag. The services are plain settable properties and stay
 * null until something assigns them.
 */
namespace ValleZo.Summoner.Model
{
    public class ProviderManage
    {
        #region 实现单实例功能

        /// <summary>
        /// volatile, together with the second null check under the lock, keeps racing first calls
        /// from creating more than one instance.
        /// </summary>
        private static volatile ProviderManage _instance = null;
        private static readonly object lockHelper = new object();

        /// <summary>
        /// 获取单实例
        /// </summary>
        /// <returns></returns>
        public static ProviderManage SharedInstance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new ProviderManage();
                }
            }

            return _instance;
        }

        /// <summary>
        /// Returns the current instance without creating it, so it is null until SharedInstance has
        /// run once.
        /// </summary>
        public static  ProviderManage SI
        {
            get { return _instance; }
        }

        /// <summary>
        /// 账户合法数据（ture:有效 false:非法 null:还未验证）
        /// </summary>
        public bool? IsAccountValid { get; set; }

        private ProviderManage()
        { }
        #endregion

        #region Public Propertys
        /// <summary>
        /// 资源数据持久化接口
        /// </summary>
        public IDataPersistence Persistence { get; set; }

        /// <summary>
        ///  游戏界面系统
        /// </summary>
        public IViewSystem ViewSystem { get; set; }

        public IDataManage DataManage { get; set; }
        #endregion

    }
}
