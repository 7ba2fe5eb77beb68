// Stand-in for the game's center and account servers: an HTTP server on 127.0.0.1 at a free
// port. A POST under api/ gets state 1 with the request echoed in obj when its device token
// equals DeviceModel.genToken of its time, else state 400; a GET serves a file from the folder;
// anything else gets 404. Requests keeps what was received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using LitJson;
using ValleZo.Summoner.Model;

namespace GameHost
{
    public class GameServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        public readonly List<string> Requests = new List<string>();
        public string BaseUrl { get; private set; }

        /// <summary>
        /// Port 0 takes a free port; another port lets a server come back where one was stopped.
        /// </summary>
        public GameServer(string folder, int port = 0)
        {
            this.folder = folder;
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = string.Format("http://127.0.0.1:{0}/", port);
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            lock (Requests)
                Requests.Add(context.Request.HttpMethod + " " + path + " " + body);
            byte[] reply = null;
            string file = Path.Combine(folder, path);
            if (context.Request.HttpMethod == "POST" && path.StartsWith("api/"))
                reply = Encoding.UTF8.GetBytes(Answer(body));
            else if (context.Request.HttpMethod == "GET" && path.Length > 0 && File.Exists(file))
                reply = File.ReadAllBytes(file);
            if (reply == null)
                context.Response.StatusCode = 404;
            else
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        private static string Answer(string body)
        {
            DeviceModel device = null;
            try
            {
                device = JsonMapper.ToObject<ReqBase>(body).device;
            }
            catch (Exception)
            {
            }
            JsonData reply = new JsonData();
            if (device != null && device.token == device.genToken(device.time))
            {
                reply["state"] = 1;
                reply["obj"] = JsonMapper.ToObject(body);
            }
            else
            {
                reply["state"] = 400;
                reply["desc"] = "invalid token";
            }
            return reply.ToJson();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
