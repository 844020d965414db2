/*
 * Sends user feedback through the MainService SOAP client. The send button requires message text
 * and lets the user cancel if no email is given. It then posts both fields asynchronously, reports
 * success or failure in message boxes, and goes back to the previous page on success.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using ConstellationWP71.ProxyService;

namespace ConstellationWP71
{
    public partial class SendMessagePage : PhoneApplicationPage
    {
        public SendMessagePage()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Empty message text stops the send outright, while an empty email only asks for
            // confirmation.
            if (string.IsNullOrEmpty(txtMessage.Text))
            {
                MessageBox.Show("请填写信件内容", "提示", MessageBoxButton.OK);
                return;
            }
            if (string.IsNullOrEmpty(txtemail.Text))
            {
                if (MessageBox.Show("如果不填写邮件地址，我们将无法与您取得联系，确定要发送吗？", "提示", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                {
                    return;
                }
            }
            this.Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    MainServiceSoapClient client = new MainServiceSoapClient();
                    // The handler is attached before the async call starts. Success needs both a
                    // null Error and a true Result.
                    client.PostMessageCompleted += (send, arg) =>
                    {
                        if (arg.Error == null && arg.Result)
                        {
                            MessageBox.Show("发送成功！非常感谢您的反馈，我们将在下一版本中尽量体现出您此次的建议。");
                            if (this.NavigationService.CanGoBack)
                            {
                                this.NavigationService.GoBack();
                            }
                        }
                        else
                        {
                            MessageBox.Show("发送失败，请稍候重试。");
                        }
                    };
                    client.PostMessageAsync(new MessageInfo { Email = txtemail.Text, Message = txtMessage.Text });
                }
                catch (Exception ex)
                {
                    // This catch only sees exceptions thrown while creating the client or starting
                    // the call. Failures of the request itself arrive through arg.Error in the
                    // handler above.
                    MessageBox.Show("发送失败，请稍候重试。" + ex.Message);
                }
            });
        }
    }
}
