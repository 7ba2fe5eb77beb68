/*
 * Describes one client error report: type, client version, system and request details, messages
 * and stacks from the code and the engine, plus a token and a count. Each value is kept through
 * _GP and _SP under a key equal to its property name. GenToken derives token from the type, the
 * version, the message and the start of the stack. Reports that agree on those parts therefore
 * share one token.
 */
using System.Text;

namespace ValleZo.Summoner.Model
{
    public class ErrorReport : GameDataBase
    {
        /// <summary>
        /// 类型：0=未知错误,1=崩溃,2=逻辑错误,3=网络错误
        /// </summary>
        public int reportType
        {
            get { return this._GP<int>("reportType"); }
            set { this._SP<int>("reportType", value); }
        }

        /// <summary>
        /// 客户端版本
        /// </summary>
        public string version
        {
            get { return this._GP<string>("version"); }
            set { this._SP<string>("version", value); }
        }

        /// <summary>
        /// 格式示例 OS: iPhone OS 8.2 Device: iPhone 5C
        /// </summary>
        public string systemInfo
        {
            get { return this._GP<string>("systemInfo"); }
            set { this._SP<string>("systemInfo", value); }
        }

        /// <summary>
        /// 是否编辑器运行
        /// </summary>
        public int isIde
        {
            get { return this._GP<int>("isIde"); }
            set { this._SP<int>("isIde", value); }
        }

        /// <summary>
        /// 请求的Url
        /// </summary>
        public string reqUrl
        {
            get { return this._GP<string>("reqUrl"); }
            set { this._SP<string>("reqUrl", value); }
        }

        /// <summary>
        /// 请求的BODY
        /// </summary>  
        public string reqBody
        {
            get { return this._GP<string>("reqBody"); }
            set { this._SP<string>("reqBody", value); }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string message
        {
            get { return this._GP<string>("message"); }
            set { this._SP<string>("message", value); }
        }

        /// <summary>
        /// 代码调用栈
        /// </summary>
        public string codeStack
        {
            get { return this._GP<string>("codeStack"); }
            set { this._SP<string>("codeStack", value); }
        }

        /// <summary>
        /// 底层调用引擎内部错误信息
        /// </summary>
        public string internalMsg
        {
            get { return this._GP<string>("internalMsg"); }
            set { this._SP<string>("internalMsg", value); }
        }

        /// <summary>
        /// 底层引擎内部调用堆栈
        /// </summary>
        public string internalStack
        {
            get { return this._GP<string>("internalStack"); }
            set { this._SP<string>("internalStack", value); }
        }

        /// <summary>
        /// 错误标识（由GenToken生成）
        /// </summary>
        public string token
        {
            get { return this._GP<string>("token"); }
            set { this._SP<string>("token", value); }
        }

        /// <summary>
        /// 次数！本端不需要返回，服务端计数
        /// </summary>
        public int count
        {
            get { return this._GP<int>("count"); }
            set { this._SP<int>("count", value); }
        }

        /// <summary>
        /// Joins reportType, version, message and at most the first 128 characters of codeStack
        /// with commas, then hashes the result with MYSQLEncoder.Md5. Null or empty text becomes an
        /// empty field. Example: type 2, version "1.2", message "boom" and a 300-character stack
        /// give "2,1.2,boom," followed by the first 128 characters of the stack. Call it after
        /// those four fields are set, because later changes do not update token.
        /// </summary>
        public void GenToken()
        {
            StringBuilder stackBuilder = new StringBuilder();
            string versionStr = this.version;
            if (string.IsNullOrEmpty(versionStr))
                versionStr = "";
            string messageStr = this.message;
            if (string.IsNullOrEmpty(messageStr))
                messageStr = "";
            string codeStackStr = this.codeStack;
            if (string.IsNullOrEmpty(this.codeStack))
                codeStackStr = "";
            else if (this.codeStack.Length > 128)
                codeStackStr = this.codeStack.Substring(0, 128);

            stackBuilder.AppendFormat("{0},{1},{2},{3}",
                this.reportType,
                versionStr,
                messageStr,
                codeStackStr);

            this.token = MYSQLEncoder.Md5(stackBuilder.ToString());
        }
    }
}
