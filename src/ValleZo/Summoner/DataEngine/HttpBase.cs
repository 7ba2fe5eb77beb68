/*
 * Base class for JSON POST requests to two service roots. It builds a URL and body, drops a repeat
 * of the same request seen within one second, shows a connecting view and posts through
 * AsyncWebClient. The handler added by addCompeletedEvent parses the reply and treats state 1 as
 * success. Any other state, a parse failure or a network error is sent to doHttpFail, which closes
 * the view, may show a message view carrying an HttpRetry, and calls the failure callback. _time,
 * _ReqOffset and _popView are instance fields overwritten by each new request on the same object.
 */
using System;
using System.Collections.Generic;

using ValleZo.Summoner.Model;

using LitJson;
using ValleZo.Summoner.DataEngine.Log;

namespace ValleZo.Summoner.DataEngine
{
	public class HttpBase:DataBase
	{
        protected int LongConectTime = 30000;   // 长连接等待时间
        /// <summary>
        /// Holds the start timestamp after BeginRequest and the elapsed time after EndRequest; the
        /// same field carries both meanings.
        /// </summary>
        private long _ReqOffset;
        /// <summary>
        /// Timestamp of the latest doAsyncWeb call; it is used as the debounce time and in the
        /// failure log's elapsed time.
        /// </summary>
        private long _time;
        /// <summary>
        /// Guards the static reqUrls dictionary, which every instance shares.
        /// </summary>
        private static readonly object lockHelper = new object();
		/// <summary>
		/// When true and _ReqOffset is already positive, doAsyncWeb keeps the existing start time
		/// instead of restarting the timer.
		/// </summary>
		public bool _isFailReq = false;
		/// <summary>
		/// Handed to the web client on retried requests; the network-failure path forwards
		/// failCount + 1 into doHttpFail and so into HttpRetry.
		/// </summary>
		public int failCount = 0;
        private IPopView _popView;
        //URL
		public static String CenterBaseUrl = "http://center.example:5601/api/";
		//account
        public static String AccountBaseUrl = "http://account.example:9510/api/";

        /// <summary>
        /// True shows the connecting view and routes failures through message views; false sends
        /// failures straight to failedEvent with no UI.
        /// </summary>
        public Boolean IsDealView = true;
		//是否需要弹窗

        private static Dictionary<string, long> reqUrls = new Dictionary<string, long>(); 

        protected int userId;

        /// <summary>
        /// userId is read once here, so a later change in DataManage is not seen by an existing
        /// instance.
        /// </summary>
        public HttpBase()
		{
            IsDealView = true;
            userId = DataManage.SharedInstance().UserId;		
        }

        public void BeginRequest(long offset)
        {
            _ReqOffset = offset;
        }

        /// <summary>
        /// Turns the stored start into elapsed time: start 1000 and now 1350 leave 350. It only
        /// gives a duration if BeginRequest ran first.
        /// </summary>
        public void EndRequest()
        {
            _ReqOffset = DateTimeHelper.ParseNow() - _ReqOffset;
        }

        public long GetRequestOffset()
        {
            return _ReqOffset;
        }


        /// <summary>
        /// Plain concatenation; the root ends in '/', so paths are given without a leading slash,
        /// e.g. "common/get_common_list".
        /// </summary>
        protected string getCenterByPath(string path)
        {
            return CenterBaseUrl + path;
        }
		

		protected string getAccountByPath(string path){
            return AccountBaseUrl + path;
		}

        /// <summary>
        /// Posts only the base parameters to the account root; getCommonObject below does the same
        /// against the center root.
        /// </summary>
        public void getAccountObject<T> (String urlPath, HttpCompletedEventHandler<T> completedEvent,
            HttpCompletedEventHandler<RespBase> failedEvent = null) where T : RespBase
        {
			string body = ParamHelper.getBaseParam(0, false);

			string url = getAccountByPath(urlPath);

            doAsyncWeb(url, body, completedEvent, failedEvent);
        }



        public void getCommonObject<T>(string urlPath, HttpCompletedEventHandler<T> completedEvent,
            HttpCompletedEventHandler<RespBase> failedEvent = null) where T : RespBase
        {
			string body = ParamHelper.getBaseParam (0, false);

            string url = getCenterByPath(urlPath);

			doAsyncWeb(url, body, completedEvent, failedEvent);
		}

		//共有列表
		protected void getCommonList<T> (String className,HttpCompletedEventHandler<T> completedEvent,
			HttpCompletedEventHandler<RespBase> failedEvent = null) where T : RespBase
		{
            // Unlike the two getters above, the body carries the class name whose shared list is
            // requested.
            string url = getCenterByPath("common/get_common_list");
			string body = ParamHelper.getClassParam(className, false);

			doAsyncWeb(url, body, completedEvent, failedEvent);
		}

		/// <summary>
		/// Rewrites an existing request body with a fresh token for the current time by plain text
		/// replacement. The old "time":value becomes the new time, and the old token prefix becomes
		/// the new token. With isTimeOut and no reqTime key yet, the old time is kept as reqTime:
		/// "time":100 becomes "reqTime":100,"time":250. This works only if the body text matches
		/// those exact forms with no spaces. An empty body returns null, and a body without a
		/// device returns unchanged.
		/// </summary>
		public static String RegenBodyToken(String body,bool isTimeOut){
			if (String.IsNullOrEmpty (body))
				return null;
			ReqBase reqBase = LitConverter.ToObject<ReqBase> (body);
			if (reqBase != null && reqBase.device != null) {			                                             
				var time = DateTimeHelper.ParseNow();
				var token = reqBase.device.genToken(time);

				string replace = string.Format("\"time\":{0}", time);
				if(isTimeOut && body.IndexOf("\"reqTime\":") < 0)
				{
					replace = string.Format("\"reqTime\":{0},\"time\":{1}",reqBase.device.time,time);
				}
				String rbody = body.Replace ("\"time\":" + reqBase.device.time, replace);
				rbody = rbody.Replace ("\"token\":\"" + reqBase.device.token, "\"token\":\"" + token);
				return rbody;
			}
			else
				return body;
			
		}

		/// <summary>
		/// Debounces identical requests. The key is the MD5 of the URL plus the body cut before its
		/// "device":{ object, so per-call device fields such as time and token don't make equal
		/// requests differ. If the key was seen at 5000, a call at 5600 is rejected and the stored
		/// time stays 5000. A call at 6100 passes and stores 6100. A body without a device object
		/// is hashed whole.
		/// </summary>
		protected bool CheckRequest(string url,string body,long time)
		{
			string reqbody = "";
			string md5;

			if (!string.IsNullOrEmpty (body)) {
				int idx = body.IndexOf("\"device\":{");
				reqbody = body;
				if (idx > 0) {
					reqbody = body.Substring(0,idx);
				}
			}

            md5 = MYSQLEncoder.Md5(url + reqbody);

			lock(lockHelper) {
                if (reqUrls.ContainsKey(md5))
				{
					var pre = reqUrls[md5];
					if((time - pre) < 1000)
						return false;

					reqUrls[md5] = time;
				}
				else
				{
					reqUrls.Add(md5,time);
				}
			}
			
			return true;
		}


		/// <summary>
		/// Main asynchronous entry point. It debounces unless isRetry, shows the connecting view,
		/// then either downloads a file or posts the body with the reply handler attached.
		/// </summary>
		public void doAsyncWeb<T>(String url, String body,
            HttpCompletedEventHandler<T> completedEvent, HttpCompletedEventHandler<RespBase> failedEvent = null
            ,bool isSimpleJson = true
            , HttpCompletedEventHandler<T> internalEvent = null
            , int timeOut = 0
            ,bool isRetry = false,bool isFile = false,AsyncCompletedEventHandler fileHander = null) where T : RespBase
        {		
            _time = DateTimeHelper.ParseNow();

			// Retries skip the debounce, so a resend of a request that just failed is not dropped
			// as a repeat.
			if (!isRetry)
			{
				if (!CheckRequest(url, body, _time))
					return;
			}
		
            // Shown before the request goes out, so that a reply coming at once still closes it.
            if (IsDealView)
            {//菊花图
                if (ProviderManage.SharedInstance().ViewSystem != null)
                    _popView = ProviderManage.SharedInstance().ViewSystem.ShowConnectingView();
            }

			AsyncWebClient wc = new AsyncWebClient ();

			// In file mode body is the destination path; fileHander gets the raw completion, and
			// no timing or reply parsing is set up.
			if (isFile) {
				wc.completedEvent += fileHander;

				wc.downLoadFile (url, body);
			} else {
				// The start time is restarted unless this instance is flagged as a failed request
				// that already has a start.
				if (!_isFailReq  || !(_ReqOffset > 0))
					BeginRequest (_time);

                // Carries the accumulated failure count into the client for a retried request.
                if (isRetry && failCount > 0)
                    wc.setFailCount(failCount);

				addCompeletedEvent (url, body, wc, completedEvent,isSimpleJson,failedEvent,internalEvent);

				wc.postData (url, body);
			}

        }
			

		/// <summary>
		/// Shared failure path for error replies and network errors. It fills errorPath from state
		/// and desc when missing, and state 400 marks the account invalid. With IsDealView false,
		/// only failedEvent runs. Otherwise it closes the connecting view, builds an HttpRetry when
		/// the message type asks for retry, shows a message view and then calls failedEvent.
		/// completedEvent is never called here; it only travels inside the retry object to be used
		/// on a resend.
		/// </summary>
		protected void doHttpFail<T>(RespBase result, String url, String body,
            HttpCompletedEventHandler<T> completedEvent,bool isSimpleJson
            ,HttpCompletedEventHandler<RespBase> failedEvent
            ,HttpCompletedEventHandler<T> internalEvent
            ,bool isTimeOut=false
			,bool isFile = false,AsyncCompletedEventHandler fileHander = null,int failCount = 0) where T : RespBase
		{	
            if (result.errorPath == null)
            {
                result.errorPath = new ErrorPath();
                result.errorPath.tid = result.state;
                result.errorPath.errDesc = result.desc;
            }

			if (result != null && result.state == 400)
			{
				//token失效
				ProviderManage.SharedInstance().IsAccountValid = false;
			}


            if (!IsDealView)
            {
                if (failedEvent != null)
                    failedEvent(result);
                return;
            }

            String serverMsg = result.desc;

			LogHelper.Debug ("fail url:{0}，code:{1},msg:{2},serverMsg:{3},error:{4}", url, result.state, result.desc, serverMsg, result.error);

            if (_popView != null)
            {
                _popView.Close();

                _popView = null;
            }

			HttpRetry<T> retry = null;

            // An HttpRetry is built only for the retry message type; createRespBase with retry
            // false sets mbtSure, so parse errors get none.
            if (result.errorPath != null && result.errorPath.msgType == (int)MessageBoxType.mbtRetry)
            {
                retry = new HttpRetry<T>(_ReqOffset, url, body,
                                    completedEvent, isSimpleJson, failedEvent, internalEvent, isTimeOut, isFile, fileHander, failCount);
			}

            if (ProviderManage.SharedInstance().ViewSystem != null)
            {
				if(!String.IsNullOrEmpty(result.desc))
					serverMsg = result.desc;
				// The returned view is stored on the result, so failedEvent receives it.
				result.failView = ProviderManage.SharedInstance().ViewSystem.ShowMsgView((MessageBoxType)result.errorPath.msgType, serverMsg,result.errorPath.errPath, retry);
            }
			if (failedEvent != null)
				failedEvent (result);
		}

		/// <summary>
		/// Builds an empty T carrying the given error code; retry false forces a close-only message
		/// box.
		/// </summary>
		protected T createRespBase<T>(ErrorPathType errorType, bool retry = true, String msg = null, String error = null) where T : RespBase
		{
			T ret = System.Activator.CreateInstance<T>();
			ret.SetErrorCode(errorType, msg, error);//重试

			if (!retry)
				ret.errorPath.msgType = (int)MessageBoxType.mbtSure;//关闭

			return ret;
		}

		/// <summary>
		/// Attaches the reply handler. The delegate captures url and body but reads _time, _popView
		/// and _ReqOffset when it runs. A second request started on this instance before the reply
		/// arrives changes what this handler sees.
		/// </summary>
		protected void addCompeletedEvent<T>(String url, String body, AsyncWebClient wc,
			HttpCompletedEventHandler<T> completedEvent,bool isSimpleJson = true
            ,HttpCompletedEventHandler<RespBase> failedEvent = null
			,HttpCompletedEventHandler<T> internalEvent = null) where T : RespBase
		{
			wc.completedEvent += delegate(Boolean isSuccess,int webState, String msg, Object sender){
                if (!isSuccess)
                    LogHelper.Debug("url:{0},time:{1}ms", url, DateTimeHelper.ParseNow() - _time);

				T result = default(T);

                if (isSuccess)
                {
                    bool resp = true;
                    try
                    {
                        if (isSimpleJson)
                        {
							result = LitConverter.ToSimplifyObject<T>(msg, true);
                        }
                        else
                            result = LitConverter.ToObject<T>(msg);

                    }
                    catch (Exception)
                    {//解析失败
                        resp = false;
                        result = createRespBase<T>(ErrorPathType.eptDataError,false);//false - 数据解析错误原因无须重试
                    }

                    // A parser that returns null without throwing is treated the same as a parse
                    // error.
                    if (result == null)
                        result = createRespBase<T>(ErrorPathType.eptDataError,false);

                    if (result != null)
                    {
                        result.url = url;
                        result.body = body;
                        result.resp = msg;

                        // The earlier resp flag is overwritten here. Success depends only on state
                        // being 1, after url, body and the raw reply are attached for logging and
                        // retry.
                        resp = result.state == 1;
                    }       

                    if (!resp)
                    {
                        doHttpFail(result, url, body, completedEvent, isSimpleJson, failedEvent, internalEvent);
                    }                                           
                    else
                    {
                        // On success the view is closed before the elapsed time is computed and
                        // stored on the result; internalEvent runs before completedEvent.
                        if (_popView != null)
                        {
                            _popView.Close();

                            _popView = null;
                        }

                        EndRequest();
                        result.SetRequestOffset(_ReqOffset);
                        LogHelper.Debug("success request:{0},time:{1}ms", url, _ReqOffset);
                        if (internalEvent != null)
                            internalEvent(result);

                        if (completedEvent != null)
                            completedEvent(result);
                    }

                }
                else
                {//错误日志
                    // Substring checks pick a web state in the order 500, 404, "Host unreachable",
                    // so a message containing both 500 and 404 maps to a protocol error.
                    if (!String.IsNullOrEmpty(msg))
                    {
                        if (msg.IndexOf("500") >= 0)
                            webState = (int)WebState.Web_Err_Protocol;
                        else if (msg.IndexOf("404") >= 0)
                            webState = (int)WebState.Web_Err_Request;
                        else if (msg.IndexOf("Host unreachable") >= 0)
                            webState = (int)WebState.Web_Err_Connect;                        
                    }

                    result = createRespBase<T>(ErrorPathType.eptNetError, true, msg);
                    
                    // A non-empty message is used as desc. Only an empty message falls back to
                    // text chosen by the client's own webState: localized through ViewSystem when
                    // present, otherwise the fixed English strings. The remapping above therefore
                    // never affects desc.
                    if (!String.IsNullOrEmpty(msg))
                    {
                        result.desc = msg;
                    }
                    else
                    {
                        if (ProviderManage.SharedInstance().ViewSystem != null)
                        {

                            result.desc = ProviderManage.SharedInstance().ViewSystem.GetLanguage("Error.WEB.Request", "");

                            if (webState == (int)WebState.Web_TimeOut)
                                result.desc = ProviderManage.SharedInstance().ViewSystem.GetLanguage("Error.WEB.Canceled", "");
                            else if (webState == (int)WebState.Web_Err_Protocol)
                                result.desc = ProviderManage.SharedInstance().ViewSystem.GetLanguage("Error.WEB.Protocol", "");
                            else if (webState == (int)WebState.Web_Err_Request)
                                result.desc = ProviderManage.SharedInstance().ViewSystem.GetLanguage("Error.WEB.Request", "");
                            else if (webState == (int)WebState.Web_Err_Connect)
                                result.desc = ProviderManage.SharedInstance().ViewSystem.GetLanguage("Error.WEB.Connect", "");
                        }
                        else
                        {
                            result.desc = "Network connection failed. Please try again";

                            if (webState == (int)WebState.Web_TimeOut)
                                result.desc = "The network connection timed out. Please try again";
                            else if (webState == (int)WebState.Web_Err_Protocol)
                                result.desc = "Server processing failed. Please try again";
                            else if (webState == (int)WebState.Web_Err_Request)
                                result.desc = "Network request failed. Please try again";
                            else if (webState == (int)WebState.Web_Err_Connect)
                                result.desc = "Network is not available. Please try again";
                        }
                    }

					// Passes whether this was a timeout, so a retry can regenerate the token, and
					// the incremented failure count.
					doHttpFail(result, url, body, completedEvent,isSimpleJson,failedEvent,internalEvent,
                        webState == (int)WebState.Web_TimeOut,
                        false,null,failCount + 1);
                   
                }

            };
		}

		/// <summary>
		/// Blocking counterpart with no debounce, views or doHttpFail. It starts from a result with
		/// desc "fail" and state 0, and returns that result when the reply is empty or parsing
		/// throws. It returns null if parsing succeeds but yields null.
		/// </summary>
		public T doUrlWeb<T>(String url, String body, bool isSimpleJson = true) where T : RespBase
		{
            AsyncWebClient wc = new AsyncWebClient();
			
			var msg = wc.postUrlData(url, body);

			T result = System.Activator.CreateInstance<T>();
			result.desc = "fail";
			result.state = 0;
			if (!String.IsNullOrEmpty(msg))
			{
				try
				{
					if(isSimpleJson)
					{
						result = LitConverter.ToSimplifyObject<T>(msg, true);
					}
					else
						result = LitConverter.ToObject<T>(msg);
				}
				catch(Exception)
				{
				
				}
			}
			
			return result;
		}

	}
}
