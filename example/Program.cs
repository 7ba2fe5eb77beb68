// Does the host's part that Unity's scripts play in the game: starts the library over the
// stand-ins in stubs/ and runs its jobs against the server stand-in on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using GameHost;
using LitJson;
using ValleZo.Summoner.DataEngine;
using ValleZo.Summoner.Model;

// Each run gets its own folder under the temp path, made unique by a GUID, and the whole folder is
// deleted at the end.
string root = Path.Combine(Path.GetTempPath(), "summoner-example-" + Guid.NewGuid().ToString("N"));
string files = Directory.CreateDirectory(Path.Combine(root, "server", "files")).FullName;
File.WriteAllText(Path.Combine(files, "hero.bundle"), "hero asset bytes");
// The codes file is a JSON object that maps each code name to the Base64 of its UTF-8 text.
var codes = new Dictionary<string, string> { { "greet", Convert.ToBase64String(Encoding.UTF8.GetBytes("print('hello hero')")) } };
File.WriteAllText(Path.Combine(files, "hero.codes"), JsonMapper.ToJson(codes));
File.WriteAllBytes(Path.Combine(files, "logo.png"), new byte[] { 137, 80, 78, 71 });

using var server = new GameServer(Path.Combine(root, "server"));
// Both base URLs point at the same local server under api/, so center and account requests reach
// one place.
HttpBase.CenterBaseUrl = server.BaseUrl + "api/";
HttpBase.AccountBaseUrl = server.BaseUrl + "api/";
ProviderManage.SharedInstance().ViewSystem = new ConsoleViewSystem();

DataManage data = DataManage.SharedInstance();
data.StartManager(new FilePersistence(Path.Combine(root, "storage")), 2, "en", "example", "com.example.game", "7");
Console.WriteLine("device id: " + ParamHelper.ClientDeviceId);

data.SetCustomValue("volume", 80);
Console.WriteLine("custom value volume: " + data.GetCusomValue<int>("volume"));

// One AutoResetEvent serves every wait below. Set releases a single WaitOne and then resets, so
// each job must call it once; the fail callback sets it too, so a failure doesn't stall for the
// full wait.
var done = new AutoResetEvent(false);
new HttpBase().getCommonObject<RespCommonObjectExt>("common/get_info", resp =>
{
    Console.WriteLine("reply state " + resp.state + ", obj: " + ((JsonData)resp.obj).ToJson());
    done.Set();
}, fail => done.Set());
// WaitOne gives up after 10 seconds, and its result is ignored, so the program carries on after a
// time-out.
done.WaitOne(10000);

var asset = new AssetEntity
{
    assetName = "hero",
    assetUrl = server.BaseUrl + "files/hero.bundle",
    assetMd5 = HttpDownAsset.getFileMd5(Path.Combine(files, "hero.bundle")),
    codeUrl = server.BaseUrl + "files/hero.codes",
    codeMd5 = HttpDownAsset.getFileMd5(Path.Combine(files, "hero.codes")),
};
new HttpDownAsset().DownAssetEntity(asset, resp =>
{
    Console.WriteLine("asset download state " + resp.state + ", file: " + asset.GetAssetFile());
    done.Set();
});
done.WaitOne(10000);
Console.WriteLine("code greet: " + asset.GetCode("greet"));

new HttpDownImage().DownImage(server.BaseUrl + "files/logo.png", resp =>
{
    Console.WriteLine("image download state " + resp.state + ", file: " + resp.resp);
    done.Set();
});
done.WaitOne(10000);

try
{
    // Throwing and catching gives the exception a stack trace and an inner exception that the
    // report can carry.
    throw new InvalidOperationException("example failure", new IOException("disk full"));
}
catch (Exception ex)
{
    data.ReportException(ex);
}
// The report gets no callback here, so this polls the server's request log up to 100 times at 100
// ms, about 10 seconds, until a report_error request appears.
for (int i = 0; i < 100 && !server.Requests.Exists(r => r.Contains("report_error")); i++)
    Thread.Sleep(100);
// Find gives null when no report arrived, and that prints as an empty value.
Console.WriteLine("server received: " + server.Requests.Find(r => r.Contains("report_error")));
Directory.Delete(root, true);
