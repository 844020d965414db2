/*
 * Copies the ServiceData files into a new temporary folder and starts MainService on port 0, so
 * the system picks a free port. It then points the default proxies of both HttpClient and
 * WebRequest at the server's first URL. xUnit creates one fixture per test class that asks for it.
 * Dispose stops the server and deletes the folder, so tests may edit the copied data freely.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;

namespace ConstellationWP71.Tests
{
    /// <summary>
    /// 在本机空闲端口上启动服务器的替身（数据复制到临时目录），并把代理指向它
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly string DataPath = Path.Combine(Path.GetTempPath(), "MainService-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        private readonly WebApplication server;

        public ServerFixture()
        {
            Directory.CreateDirectory(DataPath);
            foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "ServiceData")))
            {
                File.Copy(file, Path.Combine(DataPath, Path.GetFileName(file)));
            }
            server = MainService.Server.Start(new[] { "--DataPath=" + DataPath, "--Port=0" });
            Url = server.Urls.First();
            UseProxy(Url);
        }

        public static void UseProxy(string url)
        {
            HttpClient.DefaultProxy = new WebProxy(url);
            WebRequest.DefaultWebProxy = new WebProxy(url);
        }

        /// <summary>
        /// 本机上没有程序监听的地址，如同服务器已停止
        /// </summary>
        public static string ClosedUrl()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The port is released at once, so requests to the returned URL are refused unless
            // something else takes that port.
            listener.Stop();
            return "http://127.0.0.1:" + port;
        }

        public void Dispose()
        {
            server.StopAsync().Wait();
            Directory.Delete(DataPath, true);
        }
    }
}
