// 代替 星座 应用的服务器（只监听 127.0.0.1），用自己的数据目录完成服务器的工作：
// POST /MainService.asmx：SOAP 1.1 的 GetNewInformation、GetNews、PostMessage（按 SOAPAction 分派）；
// GET /MainService.aspx：某星座某年某月的运程文本；GET /Data/*.xml：数据更新要下载的新数据。
// 设置：--DataPath=目录（默认为输出目录下的 ServiceData）、--Port=端口（默认 8088，0 为任一空闲端口）。
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace MainService
{
    public static class Server
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Svc = "http://service.example/";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly string[] UpdateFiles = { "Constellation.xml", "ConstellationText.xml", "Config.xml" };

        public static void Main(string[] args)
        {
            WebApplication app = Start(args);
            Console.WriteLine("MainService: " + app.Urls.First());
            app.WaitForShutdown();
        }

        public static WebApplication Start(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            string data = builder.Configuration["DataPath"] ?? Path.Combine(AppContext.BaseDirectory, "ServiceData");
            WebApplication app = builder.Build();
            app.Urls.Add("http://127.0.0.1:" + (builder.Configuration["Port"] ?? "8088"));
            app.MapPost("/MainService.asmx", (HttpRequest request) => Soap11(request, data));
            app.MapGet("/MainService.aspx", (string ConstellationID, string YearID, string MonthID) =>
            {
                XElement month = XElement.Load(Path.Combine(data, "Fortune.xml")).Elements("Month").FirstOrDefault(m =>
                    (string)m.Attribute("ConstellationID") == ConstellationID && (string)m.Attribute("YearID") == YearID && (string)m.Attribute("MonthID") == MonthID);
                return month == null ? Results.NotFound() : Results.Text(month.Value, "text/plain; charset=utf-8");
            });
            app.MapGet("/Data/{file}", (string file) =>
                UpdateFiles.Contains(file) ? Results.File(Path.Combine(data, file), "text/xml; charset=utf-8") : Results.NotFound());
            app.Start();
            return app;
        }

        private static async Task<IResult> Soap11(HttpRequest http, string data)
        {
            XElement request = (await XDocument.LoadAsync(http.Body, LoadOptions.None, CancellationToken.None)).Root.Element(Soap + "Body").Elements().First();
            string action = http.Headers["SOAPAction"].ToString().Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            var news = XElement.Load(Path.Combine(data, "News.xml")).Elements("Item").OrderByDescending(n => (DateTime)n.Element("PublishDate"));
            XElement result;
            switch (operation)
            {
                case "GetNewInformation":
                    bool withContent = (bool)request.Element(Svc + "withContent");
                    result = new XElement(Svc + "GetNewInformationResult", news.Take((int)request.Element(Svc + "count"))
                        .Select(n => Model("NewInformationModel", n, withContent)));
                    break;
                case "GetNews":
                    XElement item = news.FirstOrDefault(n => (int)n.Element("Id") == (int)request.Element(Svc + "id"));
                    result = item == null ? new XElement(Svc + "GetNewsResult", new XAttribute(Xsi + "nil", true)) : Model("GetNewsResult", item, true);
                    break;
                case "PostMessage":
                    XElement message = request.Element(Svc + "message");
                    File.AppendAllText(Path.Combine(data, "Messages.txt"), string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\n",
                        DateTime.Now, (string)message.Element(Svc + "Email"), (string)message.Element(Svc + "Message")));
                    result = new XElement(Svc + "PostMessageResult", true);
                    break;
                default:
                    return Results.NotFound();
            }
            XElement envelope = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Svc + (operation + "Response"), result)));
            return Results.Text(envelope.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
        }

        // 按 NewInformationModel 数据协定的顺序：Id、Title、Content、PublishDate
        private static XElement Model(string name, XElement item, bool withContent)
        {
            return new XElement(Svc + name,
                new XElement(Svc + "Id", (string)item.Element("Id")),
                new XElement(Svc + "Title", (string)item.Element("Title")),
                withContent ? new XElement(Svc + "Content", (string)item.Element("Content")) : null,
                new XElement(Svc + "PublishDate", (string)item.Element("PublishDate")));
        }
    }
}
