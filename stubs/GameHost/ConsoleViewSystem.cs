// Stand-in for the game's view system, which Unity's scripts register with ProviderManage:
// writes each view to the console (and to Views), and keeps the last retry handler so that a
// caller can press Retry. Coroutines and timers are Unity's and throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ValleZo.Summoner.Model;

namespace GameHost
{
    public class ConsoleViewSystem : IViewSystem
    {
        public readonly List<string> Views = new List<string>();

        public IRetryHandler LastRetry { get; private set; }

        public bool SupportCoroutine { get { return false; } }

        private IPopView Show(string line)
        {
            lock (Views)
                Views.Add(line);
            Console.WriteLine("[view] " + line);
            return new PopView(this, line);
        }

        public IPopView ShowConnectingView()
        {
            return Show("connecting");
        }

        public IPopView ShowMsgView(MessageBoxType msgType, string msg, string path = null, IRetryHandler handler = null)
        {
            LastRetry = handler;
            return Show(string.Format("{0}: {1} {2}", msgType, msg, path));
        }

        public string GetLanguage(string key, string defaultText = "")
        {
            return string.IsNullOrEmpty(defaultText) ? key : defaultText;
        }

        public Coroutine StartCoroutine(IEnumerator routine) { throw new NotSupportedException(); }
        public void StopCoroutine(Coroutine coroutine) { throw new NotSupportedException(); }
        public void RegisterTimer(int interval, object state, Action<object> callback) { throw new NotSupportedException(); }

        private class PopView : IPopView
        {
            private readonly ConsoleViewSystem owner;
            private readonly string line;

            public PopView(ConsoleViewSystem owner, string line)
            {
                this.owner = owner;
                this.line = line;
            }

            public void Close()
            {
                owner.Show("closed " + line);
            }

            public void SetConfirmText(string text) { throw new NotSupportedException(); }
            public void SetCancelText(string text) { throw new NotSupportedException(); }
        }
    }
}
