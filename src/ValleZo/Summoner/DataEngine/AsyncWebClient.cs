using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ValleZo.Summoner.DataEngine
{
    /// <summary>
    /// The state that AsyncCompletedEventHandler gets when no HTTP status came back.
    /// </summary>
    public enum WebState
    {
        Web_TimeOut = 1,
        Web_Err_Protocol = 2,
        Web_Err_Request = 3,
        Web_Err_Connect = 4
    }

    /// <summary>
    /// Sends one request in the background and reports it through completedEvent: success, the
    /// HTTP status or a WebState, and the reply (the file name for a download) or the error text.
    /// </summary>
    public class AsyncWebClient
    {
        private static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        private const int TimeOut = 30000;
        private int failCount;

        public event AsyncCompletedEventHandler completedEvent;

        /// <summary>
        /// Each earlier failure of the request gives it one more time-out period to answer.
        /// </summary>
        public void setFailCount(int count)
        {
            failCount = count;
        }

        public void postData(string url, string body)
        {
            Run(url, body, null);
        }

        public void downLoadFile(string url, string fileName)
        {
            Run(url, null, fileName);
        }

        /// <summary>
        /// Blocks until the reply comes; null when the request failed.
        /// </summary>
        public string postUrlData(string url, string body)
        {
            var result = Request(url, body, null).GetAwaiter().GetResult();
            return result.Item1 ? result.Item3 : null;
        }

        private void Run(string url, string body, string fileName)
        {
            Task.Run(async () =>
            {
                var result = await Request(url, body, fileName).ConfigureAwait(false);
                if (completedEvent != null)
                    completedEvent(result.Item1, result.Item2, result.Item3, this);
            });
        }

        private async Task<Tuple<bool, int, string>> Request(string url, string body, string fileName)
        {
            using (var cancel = new CancellationTokenSource(TimeOut * (failCount + 1)))
            {
                try
                {
                    var request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url);
                    if (body != null)
                        request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                    using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token).ConfigureAwait(false))
                    {
                        int status = (int)response.StatusCode;
                        if (!response.IsSuccessStatusCode)
                            return Tuple.Create(false, status, string.Format("{0} {1}", status, response.ReasonPhrase));
                        if (fileName == null)
                            return Tuple.Create(true, status, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                        File.WriteAllBytes(fileName, await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                        return Tuple.Create(true, status, fileName);
                    }
                }
                catch (OperationCanceledException e)
                {
                    return Tuple.Create(false, (int)WebState.Web_TimeOut, e.Message);
                }
                catch (HttpRequestException e)
                {
                    WebState state = e.InnerException is System.Net.Sockets.SocketException ? WebState.Web_Err_Connect : WebState.Web_Err_Protocol;
                    return Tuple.Create(false, (int)state, e.Message);
                }
                catch (Exception e)
                {
                    return Tuple.Create(false, (int)WebState.Web_Err_Request, e.Message);
                }
            }
        }
    }
}
