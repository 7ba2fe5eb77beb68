/*
 * Holds the AppInfo payload and defines ClientException, an exception that can carry a stack trace
 * text passed in from elsewhere and can describe the running device. ClientException reads
 * UnityEngine's SystemInfo, Screen and Application static properties by reflection, so this
 * assembly compiles without a reference to Unity. SystemInfo and IsIde both go through
 * LoadSystemInfo, which builds the description text and the editor flag on first access and then
 * keeps them. CheckWifi creates a throwaway instance only to reach InternetReachability.
 */
using System;
using System.Collections.Generic;
using ValleZo.Summoner.Easy4net.CustomAttributes;
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// Inherits the ModelBase property bag, but its own members are plain auto-properties, so
    /// setting them raises no PropertyChanged and ignores IS_MODEL_ENCODING.
    /// </summary>
    public class AppInfo:ModelBase
    {
        public string appleId
        {
            set;get;
        }
        public AppVersion version{get; set;}

       public SystemUrl systemUrl { get; set; }
        /// <summary>
        /// 仅仅使用于数据库检查 其它不起作用
        /// </summary>
        public List<AssetEntity> entitys { set; get; }
        /// <summary>
        /// 仅仅使用于数据库检查 其它不起作用
        /// </summary>
        public List<SystemConfig> configs { get; set; }
		/// <summary>
		/// 仅仅使用于数据库检查 其它不起作用
		/// </summary>
		public List<Model.PayProduct> products { get; set; }

        /// <summary>
        /// 版本更新内容列表
        /// </summary>
        public List<AssetEntity> updateEntitys { set; get; }
        /// <summary>
        /// 热血更新内容列表 需要更新的新的卡片(现在没有直接用)
        /// </summary>
        public List<AssetEntity> hotEntitys { set; get; }
    }

    public class ClientException : Exception
    {
        public ClientException() { }
        public ClientException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Lets a trace captured elsewhere be reported through StackTrace even though this instance
        /// was never thrown.
        /// </summary>
        public ClientException(string message, string stackTrace)
            : this(message)
        {
            this.stackTrace = stackTrace;
        }

        private string stackTrace;

        /// <summary>
        /// 1 in the Unity editor and 0 otherwise; also 0 when UnityEngine.SystemInfo cannot be
        /// resolved, because isIde then stays null.
        /// </summary>
        public int IsIde
        {
            get
            {
                LoadSystemInfo();
                return isIde ?? false ? 1 : 0;
            }
        }

        /// <summary>
        /// A non-empty stored trace wins; otherwise the runtime trace is returned, which is null
        /// for an exception that was never thrown.
        /// </summary>
        public override string StackTrace
        {
            get
            {
                if (!string.IsNullOrEmpty(stackTrace)) return stackTrace;
                return base.StackTrace;
            }
        }

        private string systemInfo;
        private bool? isIde;

        public string SystemInfo
        {
            get
            {
                LoadSystemInfo();
                return systemInfo;
            }
        }

        /// <summary>
        /// Outside Unity the reflection in InternetReachability throws; the catch turns that, and
        /// any other failure, into true. So the result is false only when Unity reports a value
        /// other than 2, which in Unity's NetworkReachability is ReachableViaLocalAreaNetwork.
        /// </summary>
        public static bool CheckWifi()
        {
            ClientException exp = new ClientException();
            try
            {
                return exp.InternetReachability == 2;
            }
            catch (Exception) { }
            return true;
        }

        public int InternetReachability
        {
            get {
                // The property returns a boxed NetworkReachability enum, which unboxes to its
                // underlying int; if UnityEngine is missing the lookup throws, and callers must
                // catch it as CheckWifi does.
                Type appType = Type.GetType("UnityEngine.Application,UnityEngine");
                System.Reflection.PropertyInfo secTypeInfo = appType.GetProperty("internetReachability");

                object obj = secTypeInfo.GetValue(null, null);
                return (int)obj;
            }
        }
        private void LoadSystemInfo()
        {
            // Gathers data only while systemInfo is null or empty, so after one successful load
            // the text and isIde stay fixed for this instance; if the Unity types don't resolve,
            // nothing is cached and every access tries again.
            if (string.IsNullOrEmpty(systemInfo))
            {
                Type systemInfoType = Type.GetType("UnityEngine.SystemInfo,UnityEngine");
                Type screenType = Type.GetType("UnityEngine.Screen,UnityEngine");
                Type appType = Type.GetType("UnityEngine.Application,UnityEngine");

                if (systemInfoType != null)
                {
                    // Seventeen values, {0} to {16}, each a static property read with
                    // GetValue(null, null); a property name missing from the running Unity version
                    // makes GetProperty return null, and this call then throws.
                    systemInfo = string.Format("{0} {1} {2} {3}\n{4}, {5}, {6}x{7}\n{8} {9}dpi, {10}, {11} vmem: {12} Fill: {13} Max Texture: {14}\nScene {15}, Unity Version {16}",
                        systemInfoType.GetProperty("deviceModel").GetValue(null, null),
                        systemInfoType.GetProperty("deviceName").GetValue(null, null),
                        systemInfoType.GetProperty("deviceType").GetValue(null, null),
                        systemInfoType.GetProperty("deviceUniqueIdentifier").GetValue(null, null),

                        systemInfoType.GetProperty("operatingSystem").GetValue(null, null),
                        systemInfoType.GetProperty("systemMemorySize").GetValue(null, null),
                        systemInfoType.GetProperty("processorCount").GetValue(null, null),
                        systemInfoType.GetProperty("processorType").GetValue(null, null),

                        screenType.GetProperty("currentResolution").GetValue(null, null),
                        screenType.GetProperty("dpi").GetValue(null, null),

                        systemInfoType.GetProperty("graphicsDeviceName").GetValue(null, null),
                        systemInfoType.GetProperty("graphicsDeviceVendor").GetValue(null, null),
                        systemInfoType.GetProperty("graphicsMemorySize").GetValue(null, null),
                        systemInfoType.GetProperty("graphicsPixelFillrate").GetValue(null, null),
                        systemInfoType.GetProperty("maxTextureSize").GetValue(null, null),

                        appType.GetProperty("loadedLevelName").GetValue(null, null),
                        appType.GetProperty("unityVersion").GetValue(null, null)
                        );

                    // Assigned only inside this branch, so isIde is non-null exactly when the
                    // description text was built.
                    isIde = (bool)appType.GetProperty("isEditor").GetValue(null, null);
                }

            }
        }
    }
}
