/*
 * Drives HttpBase and its download subclasses against the local GameServer and checks what each
 * request sends and what comes back. Covered cases are signing and echo parsing, the order of
 * handlers, dropping of duplicates, bad tokens, retrying after a closed port, re-signing, blocking
 * calls, asset and image downloads, and error reports. Each test builds its own Host and reads the
 * server's Requests log and the console views to see what actually went over the wire and onto the
 * screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GameHost;
using LitJson;
using ValleZo.Summoner.DataEngine;
using ValleZo.Summoner.Model;
using Xunit;

namespace Summoner.Tests
{
    public class HttpTests
    {
        /// <summary>
        /// Subclass only to reach getCommonList, which the test cannot call on HttpBase directly.
        /// </summary>
        private class ListHttp : HttpBase
        {
            public void List<T>(string className, HttpCompletedEventHandler<T> completed) where T : RespBase
            {
                getCommonList(className, completed);
            }
        }

        private static int Count(Host host, string path)
        {
            // The server appends to Requests from its own callback thread, so reads take the same
            // lock.
            lock (host.Server.Requests)
                return host.Server.Requests.Count(r => r.Contains(path));
        }

        [Fact]
        public void Requests_ArePostedSignedAndTheirRepliesParsed()
        {
            using var host = new Host();
            var http = new ListHttp();
            var common = Host.Wait<RespCommonObjectExt>(h => http.getCommonObject("common/info", h));
            Assert.Equal(1, common.state);
            Assert.Equal(HttpBase.CenterBaseUrl + "common/info", common.url);
            Assert.Contains("\"state\":1", common.resp);
            Assert.True(common.GetRequestOffset() >= 0);
            JsonData sent = JsonMapper.ToObject(common.body);
            // The server echoes the request into obj, so obj must match the body that was sent,
            // field for field.
            Assert.Equal(sent.ToJson(), ((JsonData)common.obj).ToJson());
            // getCommonObject sends tid 0, and the device ID is the one StartManager set up.
            Assert.Equal(0, (int)sent["tid"]);
            Assert.Equal(ParamHelper.ClientDeviceId, (long)sent["device"]["did"]);

            var account = Host.Wait<RespCommonObjectExt>(h => http.getAccountObject("user/info", h));
            Assert.Equal(HttpBase.AccountBaseUrl + "user/info", account.url);
            var list = Host.Wait<RespCommonObjectExt>(h => http.List("Hero", h));
            Assert.Equal("Hero", (string)((JsonData)list.obj)["className"]);
            // Each of the three requests adds a "connecting" view and then a "closed connecting"
            // view, six entries in all.
            Assert.Equal(new[] { "connecting", "closed connecting" }, host.Views.Views.Take(2));
            Assert.Equal(6, host.Views.Views.Count);
        }

        [Fact]
        public void InternalEvent_RunsBeforeCompletedEvent()
        {
            using var host = new Host();
            var order = new List<string>();
            // The internal handler is the last argument and must run before the completed handler.
            Host.Wait<RespBase>(h => new HttpBase().doAsyncWeb<RespBase>(HttpBase.CenterBaseUrl + "common/order",
                ParamHelper.getBaseParam(0, false), r => { order.Add("completed"); h(r); }, null, true, r => order.Add("internal")));
            Assert.Equal(new[] { "internal", "completed" }, order);
        }

        [Fact]
        public void IdenticalRequest_WithinASecond_IsDropped()
        {
            using var host = new Host();
            int answers = 0;
            var http = new HttpBase();
            Host.Wait<RespBase>(h =>
            {
                // The same request sent again 20 ms later is expected to be dropped before it
                // reaches the server.
                http.getCommonObject<RespBase>("common/twice", r => { Interlocked.Increment(ref answers); h(r); });
                Thread.Sleep(20);
                http.getCommonObject<RespBase>("common/twice", r => { Interlocked.Increment(ref answers); h(r); });
            });
            // Leaves time for a second answer, if one were coming, before counting.
            Thread.Sleep(300);
            Assert.Equal(1, answers);
            Assert.Equal(1, Count(host, "common/twice"));
        }

        [Fact]
        public void BadToken_ShowsMessage_CallsFailed_AndInvalidatesAccount()
        {
            using var host = new Host();
            // Putting an x in front of the token breaks the signature, so the server replies with
            // state 400.
            string body = ParamHelper.getBaseParam(0, false).Replace("\"token\":\"", "\"token\":\"x");
            var failed = Host.Wait<RespBase>(h => new HttpBase().doAsyncWeb<RespBase>(HttpBase.CenterBaseUrl + "common/bad", body, null, h));
            Assert.Equal(400, failed.state);
            // A 400 reply marks the account invalid and shows an OK-only message with the server's
            // desc; no retry is offered.
            Assert.False(DataManage.SharedInstance().IsAccountValid);
            Assert.Contains("mbtSure: invalid token ", host.Views.Views);
            Assert.Null(host.Views.LastRetry);

            int views = host.Views.Views.Count;
            // With IsDealView off, the same failure calls failed but adds no view.
            var quiet = Host.Wait<RespBase>(h => new HttpBase { IsDealView = false }.doAsyncWeb<RespBase>(HttpBase.CenterBaseUrl + "common/quiet", body, null, h));
            Assert.Equal(400, quiet.state);
            Assert.Equal(views, host.Views.Views.Count);
        }

        [Fact]
        public void ClosedPort_OffersRetry_ThatResendsWithANewToken()
        {
            using var host = new Host();
            // Starting and disposing a server leaves a port that nothing listens on, so the
            // request fails with a network error.
            var gone = new GameServer(host.Root);
            gone.Dispose();
            string body = ParamHelper.getBaseParam(0, false);
            var done = new TaskCompletionSource<RespCommonObjectExt>();
            var failed = Host.Wait<RespBase>(h => new HttpBase().doAsyncWeb<RespCommonObjectExt>(gone.BaseUrl + "api/common/retry",
                body, r => done.TrySetResult(r), h));
            Assert.Equal((int)ErrorPathType.eptNetError, failed.state);
            Assert.Equal((int)MessageBoxType.mbtRetry, failed.errorPath.msgType);

            // Reopening on the same port lets the retry from the message box reach a live server.
            using var back = new GameServer(host.Root, new Uri(gone.BaseUrl).Port);
            host.Views.LastRetry.Retry();
            Assert.True(done.Task.Wait(10000));
            Assert.Equal(1, done.Task.Result.state);
            // The retried body carries a new token, so it is signed again rather than resent as it
            // was.
            Assert.NotEqual(JsonMapper.ToObject<ReqBase>(body).device.token, JsonMapper.ToObject<ReqBase>(done.Task.Result.body).device.token);
        }

        [Fact]
        public void RegenBodyToken_SignsAgain_AndAddsReqTimeAfterATimeOut()
        {
            using var host = new Host();
            string body = ParamHelper.getBaseParam(0, false);
            DeviceModel before = JsonMapper.ToObject<ReqBase>(body).device;
            // The pause makes the regenerated time strictly later than the original.
            Thread.Sleep(5);
            DeviceModel again = JsonMapper.ToObject<ReqBase>(HttpBase.RegenBodyToken(body, false)).device;
            DeviceModel timedOut = JsonMapper.ToObject<ReqBase>(HttpBase.RegenBodyToken(body, true)).device;
            Assert.True(again.time > before.time);
            Assert.Equal(again.genToken(again.time), again.token);
            Assert.Equal(0, again.reqTime);
            // After a timeout, reqTime keeps the original request's time; without one it stays 0.
            Assert.Equal(before.time, timedOut.reqTime);
        }

        [Fact]
        public void DoUrlWeb_GivesTheReply_OrFailWhenNothingComesBack()
        {
            using var host = new Host();
            // doUrlWeb blocks and returns the parsed reply directly, with no handlers.
            var reply = new HttpBase().doUrlWeb<RespCommonObjectExt>(HttpBase.CenterBaseUrl + "common/block", ParamHelper.getBaseParam(0, false));
            Assert.Equal(1, reply.state);
            Assert.Equal(ParamHelper.ClientDeviceId, (long)((JsonData)reply.obj)["device"]["did"]);
            // The server answers 404 for a path outside api/, which comes back as state 0 with
            // desc "fail".
            var none = new HttpBase().doUrlWeb<RespBase>(host.Server.BaseUrl + "nothing", "{}");
            Assert.Equal(0, none.state);
            Assert.Equal("fail", none.desc);
        }

        private static AssetEntity Asset(Host host, string name)
        {
            // The code file is a JSON map of base64 values. Each MD5 is taken over exactly the
            // text the server will return, so the downloads pass verification.
            string code = JsonMapper.ToJson(new Dictionary<string, string> { { "greet", Convert.ToBase64String(Encoding.UTF8.GetBytes("hello " + name)) } });
            return new AssetEntity
            {
                assetName = name,
                assetUrl = host.ServerFile(name + ".bundle", "bytes of " + name),
                assetMd5 = MYSQLEncoder.Md5Ext("bytes of " + name),
                assetSize = 10,
                codeUrl = host.ServerFile(name + ".codes", code),
                codeMd5 = MYSQLEncoder.Md5Ext(code),
                codeSize = 20,
            };
        }

        [Fact]
        public void DownAssetEntity_FetchesAssetAndCode()
        {
            using var host = new Host();
            AssetEntity asset = Asset(host, "hero");
            var result = Host.Wait<RespBase>(h => new HttpDownAsset().DownAssetEntity(asset, h));
            Assert.Equal(1, result.state);
            Assert.Equal("bytes of hero", File.ReadAllText(asset.GetAssetFile()));
            // GetCode decodes the stored base64, giving "hello hero".
            Assert.Equal(new[] { "greet" }, asset.GetCodeDic().Keys);
            Assert.Equal("hello hero", asset.GetCode("greet"));
            Assert.False(asset.CheckAssetFile(Path.Combine(host.Root, "missing")));
        }

        [Fact]
        public void DownAssetEntity_WithAWrongMd5_FailsAndOffersRetry()
        {
            using var host = new Host();
            AssetEntity asset = Asset(host, "bad");
            // An MD5 that cannot match makes verification fail, which is reported as a network
            // error with a retry box.
            asset.assetMd5 = "0";
            var result = Host.Wait<RespBase>(h => new HttpDownAsset().DownAssetEntity(asset, h));
            Assert.Equal((int)ErrorPathType.eptNetError, result.state);
            Assert.Contains(host.Views.Views, v => v.StartsWith("mbtRetry"));
            Assert.NotNull(host.Views.LastRetry);
        }

        [Fact]
        public void FilesAlreadyThere_AreNotFetchedAgain_NorCounted()
        {
            using var host = new Host();
            AssetEntity asset = Asset(host, "kept");
            Host.Wait<RespBase>(h => new HttpDownAsset().DownAssetEntity(asset, h));
            int fetched = Count(host, "kept");
            // The kept asset's files are already on disk and count 0; the new one adds assetSize
            // 10 + codeSize 20 = 30.
            Assert.Equal(30, new HttpDownAsset().CheckSize(new List<AssetEntity> { asset, Asset(host, "new") }));
            var again = Host.Wait<RespBase>(h => new HttpDownAsset().DownAssetEntity(asset, h));
            Assert.NotNull(again);
            // The server's count for "kept" must not grow, so the second download fetched nothing.
            Assert.Equal(fetched, Count(host, "kept"));
        }

        [Fact]
        public void DownImage_FetchesOneOrAList_AndReportsAFailure()
        {
            using var host = new Host();
            string logo = host.ServerFile("logo.png", "logo");
            var one = Host.Wait<RespBase>(h => new HttpDownImage().DownImage(logo, h));
            Assert.Equal(1, one.state);
            // resp holds the local path of the downloaded image.
            Assert.Equal("logo", File.ReadAllText(one.resp));

            var urls = new List<string> { host.ServerFile("a.png", "a"), host.ServerFile("b.png", "b") };
            // The list repeats a URL, and the download must still succeed.
            urls.Add(urls[0]);
            var list = Host.Wait<RespBase>(h => new HttpDownImage().DownImages(h, new RespBase(), urls));
            Assert.Equal(1, list.state);
            Assert.True(urls.All(host.Storage.checkFileByUrl));

            var missing = Host.Wait<RespBase>(h => new HttpDownImage().DownImage(host.Server.BaseUrl + "files/none.png", h));
            Assert.NotEqual(1, missing.state);
            // A missing file gives a state other than 1 and no local path.
            Assert.Null(missing.resp);
        }

        [Fact]
        public void DownImage_OfAFileAlreadyThere_IsNotFetchedAgain()
        {
            using var host = new Host();
            string logo = host.ServerFile("logo.png", "logo");
            Host.Wait<RespBase>(h => new HttpDownImage().DownImage(logo, h));
            var again = Host.Wait<RespBase>(h => new HttpDownImage().DownImage(logo, h));
            // An image already on disk comes back as its existing path, and the server sees it
            // once.
            Assert.Equal(host.Storage.getFileNameByUrl(logo), again.resp);
            Assert.Equal(1, Count(host, "logo.png"));
        }

        [Fact]
        public void ReportException_PostsTheErrorReport()
        {
            using var host = new Host();
            try
            {
                throw new InvalidOperationException("boom", new IOException("disk"));
            }
            catch (Exception ex)
            {
                DataManage.SharedInstance().ReportException(ex);
            }
            // The report is posted in the background, so poll for up to 100 × 50 ms = 5 s.
            for (int i = 0; i < 100 && Count(host, "report_error") == 0; i++)
                Thread.Sleep(50);
            string request;
            lock (host.Server.Requests)
                request = host.Server.Requests.Single(r => r.Contains("report_error"));
            // The logged entry is "method path body", so the JSON starts at the first brace.
            JsonData report = JsonMapper.ToObject(request.Substring(request.IndexOf('{')))["report"];
            Assert.Equal("boom", (string)report["message"]);
            Assert.Equal("disk", (string)report["internalMsg"]);
            Assert.Contains(nameof(ReportException_PostsTheErrorReport), (string)report["codeStack"]);
            // The expected token is rebuilt from the same message and codeStack through GenToken.
            var expected = new ErrorReport { message = "boom", codeStack = (string)report["codeStack"] };
            expected.GenToken();
            Assert.Equal(expected.token, (string)report["token"]);
            // The report is sent without showing the connecting view.
            Assert.DoesNotContain("connecting", host.Views.Views);
        }
    }
}
