/*
 * Shows one constellation's icon, name, date range and long description, plus a row of twelve
 * month buttons. On the first OnNavigatedTo the page builds the buttons and picks the
 * constellation from DBHelper's current object, else its current ID, else the ID query parameter.
 * Bind sets the header fields and hands the description to LoadText, which splits it into
 * TextBlocks and hides the loading indicator. A month tap opens the monthly-details page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using ConstellationWP71.Common;
using System.Threading;
using ConstellationWP71.UC;

namespace ConstellationWP71
{
    public partial class PageConstellation : PhoneApplicationPage
    {
        /// <summary>
        /// Also serves as the once-only flag for OnNavigatedTo: it stays non-null after the first
        /// call, so returning to this page does not rebuild the buttons or rebind.
        /// </summary>
        List<MonthMenu> monthMenus;
        /// <summary>
        /// ID of the bound constellation; the month buttons do nothing while it is null or empty.
        /// </summary>
        string constellationID;

        public PageConstellation()
        {
            InitializeComponent();
            // The indicator is hidden by Bind on a null model or an exception, or by LoadText once
            // the text blocks are added.
            loading.Show("正在加载数据，请稍候。。。");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            if (monthMenus == null)
            {
                monthMenus = new List<MonthMenu>();
                // The setup is deferred to the dispatcher, so OnNavigatedTo returns before the
                // buttons and data are built.
                Dispatcher.BeginInvoke(() =>
                {
                    monthMenus.Add(new MonthMenu() { MonthID = "1", MonthText = "一月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "2", MonthText = "二月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "3", MonthText = "三月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "4", MonthText = "四月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "5", MonthText = "五月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "6", MonthText = "六月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "7", MonthText = "七月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "8", MonthText = "八月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "9", MonthText = "九月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "10", MonthText = "十月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "11", MonthText = "十一月" });
                    monthMenus.Add(new MonthMenu() { MonthID = "12", MonthText = "十二月" });
                    UCMonthMenu ucMenu;
                    foreach (MonthMenu mm in monthMenus)
                    {
                        ucMenu = new UCMonthMenu();
                        ucMenu.ButtonText = mm.MonthText;
                        ucMenu.Tag = mm.MonthID;
                        ucMenu.MouseLeftButtonUp += btnMonth_MouseLeftButtonUp;
                        spMonthMenu.Children.Add(ucMenu);
                    }
                    // Sources are tried in this order and the first one present wins, so a
                    // CurrentConstellation set elsewhere takes precedence over both the stored ID
                    // and the query-string ID.
                    if (DBHelper.CurrentConstellation!=null )
                    {
                        Bind(DBHelper.CurrentConstellation); 
                        constellationID = DBHelper.CurrentConstellation.ID;

                    }
                    else if (!string.IsNullOrEmpty(DBHelper.Instance.CurrentID))
                    {
                        BindData(DBHelper.Instance.CurrentID);
                        constellationID = DBHelper.Instance.CurrentID;
                    }
                    else if (NavigationContext.QueryString.Keys.Contains("ID"))
                    {
                        constellationID = NavigationContext.QueryString["ID"];
                        BindData(NavigationContext.QueryString["ID"]);
                    }
                    else
                        MessageBox.Show("数据无效！", "提示", MessageBoxButton.OK);
                });
            }
            base.OnNavigatedTo(e);
        }
        private void BindData(string id)
        {
            try
            {
                // A null or empty id binds nothing and shows no message; exceptions from
                // GetModelByID are reported as incomplete data.
                if (!string.IsNullOrEmpty(id))
                {
                    ConstellationModel model = DBHelper.Instance.GetModelByID(id);
                    Bind(model);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据不完整：" + ex.Message, "提示", MessageBoxButton.OK); 
            }
        }

        private void Bind(ConstellationModel model)
        {
            try
            {
                if (model != null)
                {
                    Dispatcher.BeginInvoke(() =>
                    {
                        imgICO.ImageSource = model.ImageIcon;
                        UpdateLayout(); 
                        tbName.Text = model.Name;
                        tbDateRange.Text = model.DateRange;
                        sp.Children.Clear();
                        //一次加载这么长的文本好像很耗时，导致加载出现停滞现象，所以改为异步
                        ThreadPool.QueueUserWorkItem(new WaitCallback(LoadText), model.Description);
                    });
                }
                else
                {
                    MessageBox.Show("数据无效！", "提示", MessageBoxButton.OK); 
                    loading.Hide();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据不完整(" + ex.Message + ")", "提示", MessageBoxButton.OK);
                loading.Hide();
            }
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {

        }
        
        /// <summary>
        /// Queued on the thread pool by Bind, but it immediately posts its work back to the
        /// dispatcher, where the TextBlocks are created and added to sp; the loading indicator is
        /// hidden in finally whether or not splitting succeeded.
        /// </summary>
        public void LoadText(object obj)
        {
            Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    List<TextBlock> blockList = ControlHelper.ComputeTextBlock((string)obj, new SolidColorBrush(Colors.White));
                    foreach (TextBlock tb in blockList)
                    {
                        sp.Children.Add(tb);
                    }
                }
                catch
                {
                }
                finally
                {
                    loading.Hide();
                }
            });
        }


        /// <summary>
        /// One month button's data: MonthID "1" to "12" becomes the button's Tag and later the
        /// MonthID in the details URI.
        /// </summary>
        public class MonthMenu
        {
            public string MonthID { get; set; }
            public string MonthText { get; set; }
        }


        private void btnMonth_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UCMonthMenu uc = (UCMonthMenu)sender;
            string month = (string)uc.Tag;
            if (!string.IsNullOrEmpty(constellationID) && !string.IsNullOrEmpty(month))
            {
                // For constellation ID "3" and the fifth button this builds
                // /PageDetailsOfMonth.xaml?ConstellationID=3&YearID=<current year>&MonthID=5; the
                // year always comes from the device clock.
                string path = string.Format("/PageDetailsOfMonth.xaml?ConstellationID={0}&YearID={1}&MonthID={2}", constellationID, DateTime.Now.Year, month);
                NavigationService.Navigate(new Uri(path, UriKind.Relative));
            }
        }

    }
}
