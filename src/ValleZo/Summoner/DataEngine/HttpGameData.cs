using System;
using LitJson;
using ValleZo.Summoner.Model;

namespace ValleZo.Summoner.DataEngine
{
    /// <summary>
    /// Requests about the game client itself.
    /// </summary>
    public class HttpGameData : HttpBase
    {
        /// <summary>
        /// Posts the exception to the center server as an ErrorReport, without showing a view.
        /// </summary>
        public void ReportError(Exception ex)
        {
            ClientException client = new ClientException(ex.Message, ex.StackTrace);
            ErrorReport report = new ErrorReport();
            report.message = ex.Message;
            report.codeStack = client.StackTrace;
            if (ex.InnerException != null)
            {
                report.internalMsg = ex.InnerException.Message;
                report.internalStack = ex.InnerException.StackTrace;
            }
            report.systemInfo = client.SystemInfo;
            report.isIde = client.IsIde;
            report.GenToken();

            IsDealView = false;
            string body = ParamHelper.getObjectParam("report", JsonMapper.ToObject(LitConverter.ToSimplifyJson(report, true, true)), false);
            doAsyncWeb<RespBase>(getCenterByPath("common/report_error"), body, null);
        }
    }
}
