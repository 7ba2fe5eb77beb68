namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// A server reply: state 1 is success; the request fields are filled in by HttpBase.
    /// </summary>
    public class RespBase
    {
        public int state { get; set; }
        public string desc { get; set; }
        public string error { get; set; }
        public ErrorPath errorPath { get; set; }
        public string url { get; set; }
        public string body { get; set; }
        public string resp { get; set; }
        public IPopView failView { get; set; }

        private long _requestOffset;

        /// <summary>
        /// Milliseconds the request took, set when it succeeds.
        /// </summary>
        public long GetRequestOffset()
        {
            return _requestOffset;
        }

        public void SetRequestOffset(long offset)
        {
            _requestOffset = offset;
        }

        /// <summary>
        /// Marks the reply as failed with errorType; the message box offers Retry.
        /// </summary>
        public void SetErrorCode(ErrorPathType errorType, string msg, string error)
        {
            state = (int)errorType;
            desc = msg;
            this.error = error;
            errorPath = new ErrorPath();
            errorPath.tid = (int)errorType;
            errorPath.msgType = (int)MessageBoxType.mbtRetry;
        }
    }

    /// <summary>
    /// What the message view shows for a failed reply.
    /// </summary>
    public class ErrorPath
    {
        public int tid { get; set; }
        public string errDesc { get; set; }
        public int msgType { get; set; }
        public string errPath { get; set; }
    }

    /// <summary>
    /// A reply carrying one object.
    /// </summary>
    public class RespCommonObjectExt : RespBase
    {
        public object obj { get; set; }
    }

    /// <summary>
    /// A request body: the signed device comes with every request.
    /// </summary>
    public class ReqBase
    {
        public DeviceModel device { get; set; }
    }
}
