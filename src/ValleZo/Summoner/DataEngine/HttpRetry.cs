namespace ValleZo.Summoner.DataEngine
{
    using LitJson;
    using ValleZo.Summoner.Model;

    /// <summary>
    /// Holds everything needed to reissue a failed request later with a fresh HttpBase.
    /// </summary>
    public class HttpRetry<T> : IRetryHandler where T : RespBase
    {
        /// <summary>
        /// The URL.
        /// </summary>
        string url;
        /// <summary>
        /// The body.
        /// </summary>
        string body;
        /// <summary>
        /// The isSimpleJson.
        /// </summary>
        bool isSimpleJson;
        /// <summary>
        /// The completed event.
        /// </summary>
        HttpCompletedEventHandler<T> completedEvent;
        /// <summary>
        /// The failed event.
        /// </summary>
        HttpCompletedEventHandler<RespBase> failedEvent;
        /// <summary>
        /// The internal event.
        /// </summary>
        HttpCompletedEventHandler<T> internalEvent;
        /// <summary>
        /// The isTimeout
        /// </summary>
        bool isTimeOut;
        /// <summary>
        /// The time
        /// </summary>
        long time;

        bool isFile;

        AsyncCompletedEventHandler fileHander;

        int failCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpRetry{T}"/> class.
        /// </summary>
        /// <param name="time">Time.</param>
        /// <param name="url">URL.</param>
        /// <param name="body">Body.</param>
        /// <param name="completedEvent">Completed event.</param>
        /// <param name="isSimpleJson">If set to <c>true</c> is simple json.</param>
        /// <param name="failedEvent">Failed event.</param>
        /// <param name="internalEvent">Internal event.</param>
        /// <param name="isTimeOut">If set to <c>true</c> is time out.</param>
        /// <param name="isFile">If set to <c>true</c> is file.</param>
        /// <param name="failCount">Fail count.</param>
        public HttpRetry(long time, string url, string body, HttpCompletedEventHandler<T> completedEvent,
            bool isSimpleJson = true, HttpCompletedEventHandler<RespBase> failedEvent = null,
            HttpCompletedEventHandler<T> internalEvent = null, bool isTimeOut = false, bool isFile = false, AsyncCompletedEventHandler fileHander = null,
            int failCount = 0)
        {
            this.url = url;
            this.body = body;
            this.isSimpleJson = isSimpleJson;

            this.completedEvent = completedEvent;
            this.failedEvent = failedEvent;
            this.internalEvent = internalEvent;

            this.time = time;
            this.isTimeOut = isTimeOut;
            this.isFile = isFile;
            this.fileHander = fileHander;

            this.failCount = failCount;
        }

        /// <summary>
        /// Retry this instance.
        /// </summary>
        public void Retry()
        {
            HttpBase http = new HttpBase();
            http._isFailReq = true;
            // BeginRequest gets the original start time, not the current one.
            http.BeginRequest(time);
            http.failCount = failCount;
            string newBody = body;
            // File request bodies are resent unchanged; other bodies get a regenerated token, with
            // isTimeOut passed on.
            if(!isFile)
                newBody = HttpBase.RegenBodyToken(body, isTimeOut);

            // The 0 and true arguments are fixed here for every retry; the callbacks and flags are
            // the ones captured from the first request.
            http.doAsyncWeb<T>(url, newBody, completedEvent, failedEvent, isSimpleJson, internalEvent, 0, true, isFile, fileHander);
        }
    }
}
