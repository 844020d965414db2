/*
 * Lists the newest news titles as tappable text. The constructor starts one asynchronous service
 * call for up to NewsCount items. Its completion handler adds either one TextBlock per item or a
 * single failure message. Each TextBlock keeps its model in Tag, and the tap handler reads it back
 * to navigate to the detail page with the item's Id in the query string.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using ConstellationWP71.ProxyService;

namespace ConstellationWP71
{
    /// <summary>
    /// 资讯列表页面
    /// </summary>
    public partial class NewsListPage : PhoneApplicationPage
    {
        /// <summary>
        /// 列表显示的资讯条数
        /// </summary>
        private const int NewsCount = 20;

        public NewsListPage()
        {
            InitializeComponent();
            LoadNews();
        }

        /// <summary>
        /// 加载资讯标题。
        /// </summary>
        private void LoadNews()
        {
            uCLoading1.Show("请稍候，正在加载数据");
            MainServiceSoapClient proxy = new MainServiceSoapClient();
            proxy.GetNewInformationCompleted += (sender, e) =>
            {
                // The loading indicator is hidden first, so it goes away on success and on failure
                // alike.
                uCLoading1.Hide();
                // Error is tested before Result because reading Result rethrows the call's error.
                // A null Result also counts as failure.
                if (e.Error == null && e.Result != null)
                {
                    // An empty collection adds no rows and shows no failure message.
                    foreach (NewInformationModel model in e.Result)
                    {
                        TextBlock tb = new TextBlock();
                        tb.Text = model.Title;
                        tb.Tag = model;
                        tb.FontSize = 28;
                        tb.MouseLeftButtonUp += new MouseButtonEventHandler(tb_MouseLeftButtonUp);
                        spNews.Children.Add(tb);
                    }
                }
                else
                {
                    spNews.Children.Add(new TextBlock { Text = "加载数据失败，请稍候重试。" });
                }
            };
            // false sets withContent, so the service is not asked for each item's Content; only
            // the titles and Ids are used here.
            proxy.GetNewInformationAsync(NewsCount, false);
        }

        void tb_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            NewInformationModel model = ((TextBlock)sender).Tag as NewInformationModel;
            if (model != null)
            {
                // For example, an item with Id 42 navigates to /NewsPage.xaml?ID=42.
                NavigationService.Navigate(new Uri("/NewsPage.xaml?ID=" + model.Id, UriKind.Relative));
            }
        }
    }
}
