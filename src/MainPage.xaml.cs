/*
 * Builds the main list of constellation rows from DBHelper.Instance.ConstellationList and routes
 * row taps and app-bar buttons to other pages. InitData is queued on the thread pool at
 * construction and again on navigation whenever DBHelper reports new data. It immediately hands
 * all its work to the UI thread, so the list is cleared and rebuilt there. Each row keeps its
 * ConstellationModel in Tag, and a tap copies that model and its ID into DBHelper before
 * navigating to the detail page with the ID in the query string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using ConstellationWP71.UC;
using System.Threading;

namespace ConstellationWP71
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();
            ThreadPool.QueueUserWorkItem(InitData);
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // UpdateHelper sets this flag after its downloads finish. Resetting it here means a
            // later return to the page rebuilds only if another update completes.
            if (DBHelper.Instance.HaveNewData)
            {
                ThreadPool.QueueUserWorkItem(InitData);
                DBHelper.Instance.HaveNewData = false;
            }
            base.OnNavigatedTo(e);
        }

        private void InitData(object obj)
        {
            // Controls may only be touched on the UI thread, so the whole rebuild goes through the
            // dispatcher even though InitData starts on a pool thread.
            this.Dispatcher.BeginInvoke(() =>
                {

                    try
                    {
                        // Clearing first keeps a second rebuild from duplicating rows.
                        svList.Children.Clear();

                        var list = DBHelper.Instance.ConstellationList;
                        // A null or empty list shows a prompt to run an update instead of leaving
                        // the page empty.
                        if (list != null && list.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                var uc = new UCConstellation();
                                uc.imgICO.ImageSource = item.ImageIcon;
                                uc.txtTitle.Text = string.Format("{0}({1})", item.Name, item.DateRange);
                                uc.txtMark.Text = item.Mark;
                                uc.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 2, 0, 2));
                                // Tag carries the model so the tap handler can recover it without
                                // a lookup.
                                uc.Tag = item;

                                uc.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(uc_MouseLeftButtonUp);

                                svList.Children.Add(uc);
                            }
                        }
                        else
                        {
                            MessageBox.Show("无法加载数据，请尝试更新数。", "提示", MessageBoxButton.OK);
                        }
                    }
                    catch
                    {
                        // An exception part-way through keeps the rows already added and only
                        // shows a generic warning.
                        MessageBox.Show("出问题了。。。", "Warning", MessageBoxButton.OK);
                    }

                });

        }

        void uc_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                var uc = ((UCConstellation)sender);
                var model = ((ConstellationModel)uc.Tag);
                // The ID goes on the DBHelper instance and the whole model on a static member, and
                // both are written before navigation starts.
                DBHelper.Instance.CurrentID = model.ID;
                DBHelper.CurrentConstellation = model;
                NavigationService.Navigate(new Uri("/PageConstellation.xaml?ID=" + model.ID, UriKind.Relative));
            }
            catch
            {
                MessageBox.Show("出问题了。。。", "Warning", MessageBoxButton.OK);
            }
        }

        #region "Click事件"
        private void btnDescription_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/PageDescription.xaml", UriKind.Relative));
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/PageAbout.xaml", UriKind.Relative));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/PageUpdate.xaml", UriKind.Relative));
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/PageSet.xaml", UriKind.Relative));
        }

        private void btnNews_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/NewsListPage.xaml", UriKind.Relative));
        }
        #endregion
    }
}
