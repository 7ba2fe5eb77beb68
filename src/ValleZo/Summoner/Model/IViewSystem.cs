/*
 * UI services: connecting and message popups, localized text lookup with a fallback, Unity
 * coroutine start and stop, and timers that pass a state object back to the callback.
 */
using System;
using ValleZo.Summoner.DataEngine;
using System.Collections;
using UnityEngine;
namespace ValleZo.Summoner.Model
{
    public interface IViewSystem
    {
        bool SupportCoroutine { get; }

        IPopView ShowConnectingView();

        /// <summary>
        /// path and handler are optional and default to null.
        /// </summary>
        IPopView ShowMsgView(MessageBoxType msgType, string msg,string path=null,IRetryHandler handler=null);

        string GetLanguage(string key, string defaultText = "");

        /// <summary>
        /// Returns the Unity Coroutine so the caller can later hand it to StopCoroutine.
        /// </summary>
        Coroutine StartCoroutine(IEnumerator routine);

        void StopCoroutine(Coroutine coroutine);

        /// <summary>
        /// 注册计时器
        /// </summary>
        /// <param name="interval"></param>
        /// <param name="state"></param>
        /// <param name="callback"></param>
        void RegisterTimer(int interval, object state,Action<object> callback);
        
    }
}
