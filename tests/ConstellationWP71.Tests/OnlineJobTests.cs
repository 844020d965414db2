/*
 * Online feature tests. ServerFixture starts one local server per test class, and the constructor
 * points the default proxies at it before every test, so the app's requests reach that server. A
 * test that moves the proxy, to a closed port or to a silent listener, affects only itself because
 * the next constructor sets it back. Replies arrive through the thread pool, so results are
 * awaited with AppHost.WaitFor or RunUntilIdle.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ConstellationWP71;
using Xunit;

namespace ConstellationWP71.Tests
{
    /// <summary>
    /// 需要服务器的功能：服务器的替身经代理设置接收应用的请求
    /// </summary>
    public class OnlineJobTests : AppTest, IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        public OnlineJobTests(ServerFixture server)
        {
            this.server = server;
            ServerFixture.UseProxy(server.Url);
        }

        [Fact]
        public void MonthlyFortuneShowsTheServersTextOrSaysItHasNone()
        {
            // 服务器存的是今年的运程
            string fortune = Path.Combine(server.DataPath, "Fortune.xml");
            // The fixed year in the server's copied fortune file is replaced with the current one
            // to match the YearID that the month page sends. The copy belongs to this fixture, so
            // the shipped data is untouched.
            File.WriteAllText(fortune, File.ReadAllText(fortune).Replace("2026", DateTime.Now.Year.ToString()));
            AppHost.Launch();
            PhoneHost.Tap("svList/4");
            PhoneHost.Tap("spMonthMenu/2");
            AppHost.WaitFor(() => AppHost.Text("PageTitle") == "3月运程");
            Assert.Equal("三月狮子座事业运上升，有机会负责重要项目，感情平稳。", AppHost.Text("scrolTb"));

            PhoneHost.Back();
            // The fourth month has no entry on the server, so the page shows its no-data title and
            // a message box.
            PhoneHost.Tap("spMonthMenu/3");
            AppHost.WaitFor(() => AppHost.Text("PageTitle") == "无法获取数据");
            Assert.Equal("无法从远程获取数据。", AppHost.Messages.Last());
        }

        [Fact]
        public void RotatingHomeTicksTheNewestSevenTitlesAndOpensOne()
        {
            AppHost.Launch("MainPageRotate.xaml");
            var titles = Panel("spNews").Children.Cast<TextBlock>().ToList();
            Assert.Equal(7, titles.Count);
            Assert.Equal("国庆假期星座出行指南", titles[0].Text);
            Assert.Equal(Colors.White, ((SolidColorBrush)titles[0].Foreground).Color);
            // On launch the first title is white and the second yellow.
            Assert.Equal(Colors.Yellow, ((SolidColorBrush)titles[1].Foreground).Color);

            PhoneHost.Tap("spNews/1");
            AppHost.Page<NewsPage>();
            // spNews/1 is the second of the seven titles, which is the article with ID 7.
            Assert.Equal("7", PhoneHost.Page.NavigationContext.QueryString["ID"]);
        }

        [Fact]
        public void NewsListShowsEveryTitleAndOpensOne()
        {
            AppHost.Launch();
            PhoneHost.Tap("资讯");
            var titles = Panel("spNews").Children.Cast<TextBlock>().Select(t => t.Text).ToList();
            Assert.Equal(8, titles.Count);
            Assert.Equal("十二星座的由来", titles.Last());

            // The eight titles are listed newest first, so the last one, index 7, is the article
            // with ID 1.
            PhoneHost.Tap("spNews/7");
            AppHost.Page<NewsPage>();
            Assert.Equal("1", PhoneHost.Page.NavigationContext.QueryString["ID"]);
        }

        [Fact]
        public void NewsPageShowsTheArticle()
        {
            AppHost.Launch();
            PhoneHost.Page.NavigationService.Navigate(new Uri("/NewsPage.xaml?ID=3", UriKind.Relative));
            PhoneHost.RunUntilIdle();
            Assert.Equal("金牛座的理财小贴士", AppHost.Text("tbTitle"));
            Assert.Equal("金牛座天生善于理财，不妨每月记账，让储蓄更有计划。", AppHost.Text("stb"));
            // The date is compared through DateTime.ToString, so the expected text follows the
            // test machine's culture.
            Assert.Equal(new DateTime(2011, 9, 15, 9, 0, 0).ToString(), AppHost.Text("tbDate"));

            // 服务器收到请求却迟迟不答：加载提示一直显示；连接断开后提示加载失败
            TcpListener slow = new TcpListener(IPAddress.Loopback, 0);
            slow.Start();
            ServerFixture.UseProxy("http://127.0.0.1:" + ((IPEndPoint)slow.LocalEndpoint).Port);
            PhoneHost.Page.NavigationService.Navigate(new Uri("/NewsPage.xaml?ID=3", UriKind.Relative));
            UIElement loading = (UIElement)PhoneHost.Page.FindName("uCLoading1");
            Visibility whileWaiting = Visibility.Collapsed;
            Task.Run(() =>
            {
                using (TcpClient client = slow.AcceptTcpClient())
                {
                    client.GetStream().Read(new byte[4096], 0, 4096);
                    Thread.Sleep(300);
                    whileWaiting = loading.Visibility;
                }
                slow.Stop();
            });
            // The asserts rely on RunUntilIdle lasting until the dropped connection's error has
            // been shown on the page.
            PhoneHost.RunUntilIdle();
            Assert.Equal(Visibility.Visible, whileWaiting);
            Assert.Equal(Visibility.Collapsed, loading.Visibility);
            Assert.Equal("加载数据失败，请稍候重试。", AppHost.Text("stb"));
        }

        [Fact]
        public void WriteToUsStoresTheMessageOnTheServer()
        {
            string messages = Path.Combine(server.DataPath, "Messages.txt");
            AppHost.Launch();
            PhoneHost.Tap("关于");
            PhoneHost.Tap("textBlock4");
            PhoneHost.Tap("发送");
            Assert.Equal("请填写信件内容", AppHost.Messages.Last());

            PhoneHost.Type("txtMessage", "希望增加星座配对功能");
            // Cancel declines sending without an e-mail address, so the page stays open and the
            // server file is never created.
            AppHost.Answer = MessageBoxResult.Cancel;
            PhoneHost.Tap("发送");
            Assert.StartsWith("如果不填写邮件地址", AppHost.Messages.Last());
            AppHost.Page<SendMessagePage>();
            Assert.False(File.Exists(messages));

            // With OK the message is sent. The server appends a line that ends with two tabs, the
            // text and a newline, and the app returns to PageAbout.
            AppHost.Answer = MessageBoxResult.OK;
            PhoneHost.Tap("发送");
            Assert.StartsWith("发送成功！", AppHost.Messages.Last());
            AppHost.Page<PageAbout>();
            Assert.EndsWith("\t\t希望增加星座配对功能\n", File.ReadAllText(messages));
        }

        [Fact]
        public void UpdateDownloadsTheNewDataAndRemoveReturnsToTheShippedData()
        {
            AppHost.Launch();
            PhoneHost.Tap("更新");
            PhoneHost.Tap("imgUpdate");
            // The update brings Subversion 1.1, and the home list and description then show the
            // downloaded texts.
            AppHost.WaitFor(() => AppHost.Text("tbMessage").StartsWith("更新完成！"));
            Assert.Equal("1.1", DBHelper.Instance.Subversion);
            PhoneHost.Back();
            var first = (UCConstellation)Panel("svList").Children[0];
            Assert.Equal("勇敢、直率、行动力强", ((TextBlock)PhoneHost.Find(first, "txtMark")).Text);
            PhoneHost.Tap("说明");
            Assert.StartsWith("黄道十二星座是太阳", AppHost.Text("stbDescription"));

            PhoneHost.Back();
            PhoneHost.Tap("更新");
            // btnRemove deletes the download, so the data and Subversion 1.0 come from the install
            // again.
            PhoneHost.Tap("btnRemove");
            Assert.Equal("热情、冲动、勇于开拓", DBHelper.Instance.ConstellationList[0].Mark);
            Assert.Equal("1.0", DBHelper.Instance.Subversion);
        }

        [Fact]
        public void OnlineJobsSayWhenTheServerIsDown()
        {
            // ClosedUrl names a port that nothing listens on, so the update, the news list and
            // sending a message each report their own error.
            ServerFixture.UseProxy(ServerFixture.ClosedUrl());
            AppHost.Launch();
            PhoneHost.Tap("更新");
            PhoneHost.Tap("imgUpdate");
            AppHost.WaitFor(() => AppHost.Text("tbMessage").StartsWith("更新过程出现错误！"));
            Assert.Equal("1.0", DBHelper.Instance.Subversion);

            PhoneHost.Back();
            PhoneHost.Tap("资讯");
            Assert.Equal("加载数据失败，请稍候重试。", ((TextBlock)Panel("spNews").Children.Single()).Text);

            PhoneHost.Back();
            PhoneHost.Tap("关于");
            PhoneHost.Tap("textBlock4");
            PhoneHost.Type("txtemail", "reader@mail.example");
            PhoneHost.Type("txtMessage", "你好");
            PhoneHost.Tap("发送");
            Assert.Equal("发送失败，请稍候重试。", AppHost.Messages.Last());
            AppHost.Page<SendMessagePage>();
        }
    }
}
