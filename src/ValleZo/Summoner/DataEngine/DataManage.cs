/*
 * Keeps a process-wide manager that holds a dictionary of custom values, scoped per user by
 * prefixing keys with UserId, and persists that dictionary as a single JSON entry through the
 * per-property save in DataBase. StartManager should run first: it sets the store, reads or
 * creates a device id through the same custom-value path, copies client settings into ParamHelper
 * and hands the store to ProviderManage. The dictionary is loaded lazily on the first get or set
 * and rewritten in full on every set.
 */
namespace ValleZo.Summoner.DataEngine
{
    using System;
    using System.Collections.Generic;
    using ValleZo.Summoner.Model;
    using LitJson;

    public class DataManage : DataBase, IDataManage
    {
        //定义一个标识确保线程同步 
        static readonly object lockHelper = new object();
        //定义一个静态变量来保存类的实例 
        volatile static DataManage _instance = null;

        static readonly object accLockHelper = new object();

        /// <summary>
        /// Each construction overwrites the DataManage held by ProviderManage, so it holds
        /// whichever instance was created last.
        /// </summary>
        public DataManage()
        {
            ProviderManage.SharedInstance().DataManage = this;
        }

        /// <summary>
        /// The outer check skips the lock once an instance exists; the inner check stops two
        /// threads that both saw null from each creating one.
        /// </summary>
        public static DataManage SharedInstance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new DataManage();
                }
            }
            return _instance;
        }

        public AppState GetAppState()
        {
            if (systemUrl == null)
                return AppState.asTest;
            return (AppState)systemUrl.versionState;
        }

        /// <summary>
        /// Must match the CustomData property name, because DataBase selects the property and its
        /// storage key by that name.
        /// </summary>
        private string CustomDataKey = "CustomData";
        private string ClientDeviceIdKey = "ClientDidKey";

        public IDataPersistence Persistence { get; set; }

        public Nullable<bool> IsAccountValid 
        { 
            get 
            {
                return ProviderManage.SharedInstance().IsAccountValid;
            } 
        }

        public void StartManager(IDataPersistence iData = null, int osType = 2,
            string lan = null, string channel = null, string package = null, string gameId = null)
        {
            if (iData != null)
                Persistence = iData;

            // Read with ignoreUser so every user shares one id; a missing or non-positive value is
            // replaced by a time-based one and saved, so later starts reuse it as long as a store
            // is set.
            long dbId = GetCusomValue<long>(ClientDeviceIdKey, true);
            if (dbId <= 0)
            {
                dbId = DateTimeHelper.ParseNow();
                SetCustomValue(ClientDeviceIdKey, dbId, true);
            }

            ParamHelper.ClientOsType = osType;
            ParamHelper.ClientDeviceId = dbId;
            ParamHelper.ClientGame = gameId;
            ParamHelper.ClientChannel = channel;
            ParamHelper.ClientLan = lan;
            ParamHelper.ClientPackage = package;

            ProviderManage.SharedInstance().Persistence = Persistence;
        }

        public Dictionary<String, Object> CustomData { get; set; }
        public int UserId = 0;
        public event PointChangedEventHandler PointChanged;

        public SystemUrl systemUrl { get; set; }

        /// <summary>
        /// For UserId 42 and key "coins" this yields "42__coins"; changing UserId switches to a
        /// separate set of keys.
        /// </summary>
        private String GetCustomUserKey(string key)
        {
            return String.Format("{0}__{1}", UserId, key);
        }

        List<int> _points;

        /// <summary>
        /// Reads storage only while CustomData is null, so after the first load later changes in
        /// storage are not seen; with no stored value it starts from an empty dictionary.
        /// </summary>
        private void checkLoadCustom()
        {
            if (CustomData == null && Persistence != null)
                LoadDataInfo(Persistence, this, CustomDataKey);

            if (CustomData == null)
                CustomData = new Dictionary<string, object>();
        }

        /// <summary>
        /// An empty key or absent entry gives default(T), and types must match exactly, so an int
        /// held in memory and read as long returns 0.
        /// </summary>
        public T GetCusomValue<T>(string key, bool ignoreUser = false)
        {
            if (string.IsNullOrEmpty(key))
                return default(T);
            checkLoadCustom();
            string cKey = key;
            if (!ignoreUser)
                cKey = GetCustomUserKey(key);
            if (CustomData.ContainsKey(cKey))
            {
                var temp = CustomData[cKey];
                // After loading from storage a value may still be JsonData; it is converted to T
                // through LitConverter on first read and cached back so later reads hit the typed
                // branch. A stored value of another type returns default(T).
                if (temp.GetType() == typeof(T))
                    return (T)temp;
                else if (temp.GetType() == typeof(JsonData))
                {
                    var val = LitConverter.ToSimplifyObject<T>(((JsonData)temp).ToJson(), true);
                    CustomData[cKey] = val;
                    return val;
                }
                else
                    return default(T);
            }
            return default(T);
        }

        public void SetCustomValue(String key, Object value, bool ignoreUser = false)
        {
            if (string.IsNullOrEmpty(key))
                return;
            checkLoadCustom();
            string cKey = key;
            if (!ignoreUser)
                cKey = GetCustomUserKey(key);
            // Null acts as a delete: the entry is removed and the dictionary saved, while null for
            // an absent key returns without saving.
            if (value == null && !CustomData.ContainsKey(cKey))
                return;

            if (value == null && CustomData.ContainsKey(cKey))
            {
                CustomData.Remove(cKey);
            }
            else if(value != null)
            {
                if (CustomData.ContainsKey(cKey))
                {
                    CustomData[cKey] = value;
                }
                else
                {
                    CustomData.Add(cKey, value);
                }
            }
            // Writes the whole dictionary, not only the changed entry.
            SaveDataInfo(Persistence, this, CustomDataKey);
        }

        public void ReportException(Exception ex)
        {
            var http = new HttpGameData();
            http.ReportError(ex);
        }
    }
}
