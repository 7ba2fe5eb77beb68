/*
 * Prepares, for each test, what the game's host would set up: a unique temporary folder, a local
 * GameServer that the library's base URLs point at, a console view system and file storage. It
 * then calls StartManager on the shared DataManage. Dispose stops the server and deletes the whole
 * folder. Parallel test runs are switched off for the assembly because every test reuses the same
 * singletons.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using GameHost;
using ValleZo.Summoner.DataEngine;
using ValleZo.Summoner.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Summoner.Tests
{
    /// <summary>
    /// The host's part, as Unity's scripts play it: storage, views and the server, then the start.
    /// </summary>
    public class Host : IDisposable
    {
        public readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "summoner-" + Guid.NewGuid().ToString("N"))).FullName;
        public readonly GameServer Server;
        public readonly ConsoleViewSystem Views = new ConsoleViewSystem();
        public readonly FilePersistence Storage;

        public Host()
        {
            // The server serves the "server" folder, the parent of "files", so a URL ending in
            // files/name reaches the file that ServerFile writes.
            Server = new GameServer(Directory.CreateDirectory(Path.Combine(Root, "server", "files")).Parent.FullName);
            // Both bases sit under api/, so the server answers their POSTs with the signed echo.
            HttpBase.CenterBaseUrl = Server.BaseUrl + "api/";
            HttpBase.AccountBaseUrl = Server.BaseUrl + "api/account/";
            ProviderManage.SharedInstance().ViewSystem = Views;
            // Clears state that an earlier test in the same process may have left on the shared
            // singletons.
            ProviderManage.SharedInstance().IsAccountValid = null;
            Storage = new FilePersistence(Path.Combine(Root, "storage"));
            DataManage.SharedInstance().UserId = 0;
            DataManage.SharedInstance().CustomData = null;
            DataManage.SharedInstance().StartManager(Storage, 2, "en", "test", "pkg", "7");
        }

        public string ServerFile(string name, string text)
        {
            string path = Path.Combine(Root, "server", "files", name);
            File.WriteAllText(path, text);
            return Server.BaseUrl + "files/" + name;
        }

        /// <summary>
        /// Starts a request and waits for the handler it gets; null when none is called in time.
        /// </summary>
        public static T Wait<T>(Action<HttpCompletedEventHandler<T>> start, int millis = 10000) where T : class
        {
            var done = new TaskCompletionSource<T>();
            // TrySetResult keeps only the first result if the handler fires again. A timeout
            // returns null rather than throwing, so callers see null in their asserts.
            start(r => done.TrySetResult(r));
            return done.Task.Wait(millis) ? done.Task.Result : null;
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Root, true);
        }
    }
}
