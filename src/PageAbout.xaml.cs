/*
 * Shows the about page: the constructor fills a scrollable text block with the release notes, and
 * tapping one text block opens the message-sending page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using System.Text;

namespace ConstellationWP71
{
    public partial class PageAbout : PhoneApplicationPage
    {
        public PageAbout()
        {
            InitializeComponent();
            InitText();
        }

        private void InitText()
        {
            // Each entry gets a trailing line break; the blank-string entry and the doubled break
            // before the last line leave empty lines between release sections, and the final line
            // has no break after it.
            StringBuilder strBui = new StringBuilder();
            strBui.AppendFormat("{0}\r\n", "V2.0 (2011年10月01日)");
            strBui.AppendFormat("{0}\r\n", "1、此版本适合在Windows phone 7.5（芒果）平台运行。");
            strBui.AppendFormat("{0}\r\n", "2、增加“星座星语”资讯模块，不定时添加一些关于星座、生活资讯等小品文。");
            strBui.AppendFormat("{0}\r\n", "3、增加一个“旋转主题”的主页，可根据喜好设置两个风格不同的启动页面。");
            strBui.AppendFormat("{0}\r\n", "4、增加“设置”功能，可设置启动页面和清理缓存（为了减少网络流量及提高响应速度，部分数据在第一次从网络载后将缓存在本地。）。");
            strBui.AppendFormat("{0}\r\n", "5、增加互动模块，为了能及时得到您的反馈及意见，程序提供了“给我写信”功能。[关于]>[声明]>[给我写信]，可直接给我们发送信件，在此谢谢您的支持。");
            strBui.AppendFormat("{0}\r\n", "");
            strBui.AppendFormat("{0}\r\n", "V1.1 (2011年5月20日)");
            strBui.AppendFormat("{0}\r\n", "1、修复个别中文字符出现乱码现象。");
            strBui.AppendFormat("{0}\r\n", "2、提高升级数据速度，解决有时卡死现象。");
            strBui.AppendFormat("{0}\r\n", "3、优化读取数据性能，增加页面平滑过度效果，切换更流畅。");
            strBui.AppendFormat("{0}\r\n", "4、改善异常捕获机制。");
            strBui.AppendFormat("{0}\r\n", "5、增加每月运程（注意：需要从网络获取数据）。");
            strBui.AppendFormat("{0}\r\n", "6、更换页面底图，使文字更清晰易读。");
            strBui.AppendFormat("{0}\r\n\r\n", "7、减小体积，由原来的4M到现在的933K。");

            strBui.AppendFormat("{0}", "V1.0 (2011年5月9日) 发布");

            scrollableTextBlock1.Text = strBui.ToString();
        }


        private void Grid_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {

        }

        /// <summary>
        /// Raised on MouseLeftButtonUp of the text block; the navigation goes forward, so Back
        /// returns to this page.
        /// </summary>
        private void textBlock4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/SendMessagePage.xaml", UriKind.Relative));//我要写信
        }
    }
}
