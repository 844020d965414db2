/*
 * Runs a data update on demand. A tap on the update image checks network availability, sets the
 * run flag so repeated taps are ignored, swaps in a clock icon and starts UpdateHelper. Its OnDone
 * event clears the flag and shows a message with either a warning icon or, after
 * DBHelper.Instance.RefreshData, an OK icon. The remove button calls PathHelper.Remove and then
 * refreshes the data as well.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using System.Net.NetworkInformation;

namespace ConstellationWP71
{
    public partial class PageUpdate : PhoneApplicationPage
    {
        public PageUpdate()
        {
            InitializeComponent();
            tbMessage.Text = "在更新前，请确保已成功连接到互联网。请单击[更新]开始";
        }


        private BitmapImage img;
        private bool run=false;//标识是否在更新数据，防止重复操作
        private void imgUpdate_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UpdateHelper uh=null;
            try
            {
                // Checked before the run flag, so a tap without a network shows a message and
                // leaves no update marked as running.
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("当前网络连接不可用（请检查PC连接、WI-FI或GPRS等）。", "提示", MessageBoxButton.OK);
                    return;
                }

                // run stays true from here until up_OnDone or the catch block clears it, so taps
                // during an update have no effect.
                if (!run)
                {
                    run = true;
                    //更新图标  开始
                    Dispatcher.BeginInvoke(() =>
                    { 
                        tbMessage.Text = "正在获取数据，请稍后。。。";
                        img = null;
                        img = new BitmapImage(new Uri("Image/clock.png", UriKind.Relative));
                        imgUpdate.Source = img;
                    });  
                    //开始更新数据
                    uh = new UpdateHelper();                
                    // OnDone is subscribed before Update is called, so a completion raised during
                    // the call is still handled.
                    uh.OnDone+=new EventHandler(up_OnDone);
                    uh.Update(); 
                }
            }
            catch (Exception ex)
            { 
                // Clearing run here lets the user tap again after a failed start.
                run = false;
                base.Dispatcher.BeginInvoke(() =>
                    {
                        imgUpdate.Source = new BitmapImage(new Uri("Image/warning.png", UriKind.Relative));
                        MessageBox.Show("更新过程出现异常，请稍候重试。数据将恢复到此程序安装时的版本。(" + ex.Message + ")", "提示", MessageBoxButton.OK); 
                    });
            }
        }

        private void up_OnDone(object sender, EventArgs e)
        {
            // run is cleared first, so another update can start as soon as this one reports back,
            // even if the code below throws.
            run = false;
            //更新图标  结束
            try
            {
                string msg = "更新完成！";
                // An args object of another type keeps the default message; UpdateEventArgs picks
                // between the error text and the restart prompt.
                UpdateEventArgs arg = e as UpdateEventArgs;
                if (arg != null)
                { 
                    if (!arg.IsSuccess)
                    {
                        msg = "更新过程出现错误！\r\n请确保网络连接正常，稍候重试。";
                    }
                    else
                    {
                        msg = "更新完成！\r\n请重新启动程序。";
                    }
                }

                base.Dispatcher.BeginInvoke(() =>
                { 
                    tbMessage.Text = msg;
                    if (!arg.IsSuccess)
                    {
                        img = new BitmapImage(new Uri("Image/warning.png", UriKind.Relative));
                        imgUpdate.Source = img;
                    }
                    else
                    {
                        DBHelper.Instance.RefreshData();//数据更新后刷新数据
                        img = new BitmapImage(new Uri("Image/OK.png", UriKind.Relative));
                        imgUpdate.Source = img;
                    } 
                });
            }
            catch (Exception ex)
            {
                base.Dispatcher.BeginInvoke(() =>
                {
                    imgUpdate.Source = new BitmapImage(new Uri("Image/warning.png", UriKind.Relative));
                    MessageBox.Show("更新过程出现异常，请稍候重试。数据将恢复到此程序安装时的版本。(" + ex.Message + ")", "提示", MessageBoxButton.OK); 
                });
            }
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // Calls RefreshData after the removal, the same step taken after a successful update.
            PathHelper.Remove();
            DBHelper.Instance.RefreshData();
        }
    }
}
