/*
 * Fetches one month's horoscope text over HTTP and shows it in a scrollable text block.
 * OnNavigatedTo reads the constellation, year and month from the query string and only calls
 * BindData when all three are non-empty. BindData fills the URL template, issues the request
 * through WebUtility, and updates the title and text from the completion callback on the
 * dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using ConstellationWP71.Common;
using ConstellationWP71.ProxyService;

namespace ConstellationWP71
{
    /// <summary>
    /// 这个类是从服务器获取每月运程数据的
    /// </summary>
    public partial class PageDetailsOfMonth : PhoneApplicationPage
    {
        /// <summary>
        /// Format template whose three placeholders take the constellation ID, year ID and month ID
        /// in that order.
        /// </summary>
        string url = "http://horoscope-service.example/MainService.aspx?ConstellationID={0}&YearID={1}&MonthID={2}";
        public PageDetailsOfMonth()
        {
            InitializeComponent(); 
            loading.Show("正在加载数据，请稍候。。。");
        }

        /// <summary>
        /// Empty until OnNavigatedTo finds the matching key; an empty value blocks the request.
        /// </summary>
        string constellationID=string.Empty;
        string yearID = string.Empty;
        string monthID = string.Empty;

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            Dictionary<string, string> queryString = (Dictionary<string, string>)NavigationContext.QueryString;
            if (queryString.Keys.Contains("ConstellationID"))
                constellationID = queryString["ConstellationID"];
            if (queryString.Keys.Contains("YearID"))
                yearID = queryString["YearID"];
            if (queryString.Keys.Contains("MonthID"))
            {
                monthID = queryString["MonthID"];
            } 

            if (!string.IsNullOrEmpty(constellationID) && !string.IsNullOrEmpty(monthID) && !string.IsNullOrEmpty(yearID))
            {
                BindData(constellationID, yearID, monthID);
            }
            base.OnNavigatedTo(e);
        }

        private void BindData(string constellationID, string yearID, string monthID)
        {
            WebUtility wa;
            try
            { 
                wa = new WebUtility();
                // The completion handler is attached before Request is called so the result is not
                // missed; it marshals to the dispatcher because it updates page controls.
                wa.OnCompleted += new EventHandler((object send, EventArgs arg) =>
                {
                    base.Dispatcher.BeginInvoke(() =>
                    {
                        ResponseArgs args = (ResponseArgs)arg;
                        if (args.IsSuccess)
                        {
                            // For MonthID "5" the title becomes "5月运程".
                            PageTitle.Text = monthID + "月运程";
                            scrolTb.Text = args.ResponseContent;
                            loading.Hide();
                        }
                        else
                        {
                            MessageBox.Show("无法从远程获取数据。"); 
                            loading.Hide();
                            PageTitle.Text = "无法获取数据";
                        }

                    }); 
                }); 
                wa.Request(string.Format(url, constellationID, yearID, monthID));
            }
            catch
            {
                // Only exceptions thrown while setting up or starting the request land here; a
                // failed response arrives through IsSuccess instead.
                MessageBox.Show("出错了。。。");
                loading.Hide();
            }
        }


        /// <summary>
        /// Completion handler for the proxy service's GetDetailsOfMonthModel call; it acts only
        /// when Error is null, shows the result's Description and hides the indicator in finally.
        /// </summary>
        private void client_GetDetailsOfMonthModelCompleted(object sender, GetDetailsOfMonthModelCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                Dispatcher.BeginInvoke(() =>
                {
                    try
                    {
                        PageTitle.Text = monthID + "月运程";
                        scrolTb.Text = e.Result.Description;
                    }
                    catch { MessageBox.Show("出错了。。。"); }
                    finally
                    { 
                        loading.Hide();
                    }
                });
            }
        }
    }
}
