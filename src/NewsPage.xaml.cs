/*
 * Shows one news item. On navigation the page reads an ID from the query string, shows a loading
 * indicator and asks the web service proxy for that item asynchronously. When the call completes,
 * the handler fills in the title, content and date, or a failure message, and then hides the
 * indicator.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using ConstellationWP71.ProxyService;

namespace ConstellationWP71
{
    public partial class NewsPage : PhoneApplicationPage
    {
        public NewsPage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 导航事件。
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            uCLoading1.Show("请稍候，正在加载数据");
            var dic = NavigationContext.QueryString;
            if (dic.Keys.Contains("ID"))
            {
                // The ID value must parse as an int; int.Parse throws on any other text.
                int id = int.Parse(dic["ID"]);
                this.LoadNews(id);
            }
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// 加载新闻。
        /// </summary>
        private void LoadNews(int id)
        {
            // The whole request is queued on the dispatcher, so OnNavigatedTo returns before the
            // proxy is created.
            Dispatcher.BeginInvoke(() =>
           {
               try
               {
                   ProxyService.MainServiceSoapClient proxy = new ProxyService.MainServiceSoapClient();
                   proxy.GetNewsCompleted += new EventHandler<ConstellationWP71.ProxyService.GetNewsCompletedEventArgs>((sender, e) =>
                  {
                      // A service error and a null result both end in the failure text; either way
                      // the indicator is hidden.
                      if (e.Error == null && e.Result != null)
                      {
                          this.tbTitle.Text = e.Result.Title;
                          this.stb.Text = e.Result.Content;
                          this.tbDate.Text = e.Result.PublishDate.ToString();
                      }
                      else
                      {
                          this.stb.Text = "加载数据失败，请稍候重试。";
                      }
                      this.uCLoading1.Hide();
                  });
                   proxy.GetNewsAsync(id);
               }
               catch
               {
                   // This catch covers only creating the proxy and starting the call; errors in
                   // the call itself arrive through e.Error above.
                   this.stb.Text = "加载数据失败，请稍候重试。";
                   this.uCLoading1.Hide();
               }
           });
        }
    }
}
