/*
 * Sets up the phone application: the constructor hooks the unhandled-exception handler, turns on
 * the frame-rate counter under a debugger, then creates the root TransitionFrame once. The first
 * navigation toward either main page is cancelled in RootFrame_Navigating and re-issued, through
 * the dispatcher, to the start page stored in DBHelper, so only that page lands in the back stack.
 * When the frame first finishes navigating, CompleteInitializePhoneApplication makes it the root
 * visual and detaches itself.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace ConstellationWP71
{
    public partial class App : Application
    {
        /// <summary>
        /// Created by InitializePhoneApplication; it only becomes visible after the first Navigated
        /// event assigns it to RootVisual.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Guards InitializePhoneApplication so a second call does not create another frame or
        /// attach the handlers twice.
        /// </summary>
        private bool phoneApplicationInitialized = false;
        public App()
        {
            UnhandledException += Application_UnhandledException;
            if (Debugger.IsAttached)
            {
                Application.Current.Host.Settings.EnableFrameRateCounter = true;
            }
            InitializeComponent();//创建并初始化应用程序的组件
            InitializePhoneApplication();//初始化电话相关的应用程序的服务             
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {

        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {

        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {

        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {

        }

        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            MessageBox.Show("应用程序出现严重错误，即将退出！ 您可以将发生异常的操作描述及异常消息反馈给我们(feedback@mail.example)，以便我们在下一版本中尽可能修复问题。谢谢您的支持！" + e.ExceptionObject.ToString(), "严重错误", MessageBoxButton.OK);
        }

        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;            
            RootFrame = new TransitionFrame();//创建RootFrame页面容器，用于后面的主页面显示
            RootFrame.Navigated += CompleteInitializePhoneApplication;
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;
            // RootFrame_Navigating is what redirects the start page, so it has to be attached
            // before the first navigation begins.
            RootFrame.Navigating += RootFrame_Navigating;
            phoneApplicationInitialized = true;
        }

        private void RootFrame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // 这样操作后：
            // 设置了启动页面为“MainPageRotate”：在导航到“MainPage”页面时，转到“MainPageRotate”页面（如果在导航过程中，会导航时首先转到“MainPage”，但浏览器不记录“MainPage”（如果不这样做，在本程序中，从导航到“MainPage*”转到其它页面（如关于、设置等）时，只有一次转到“MainPage*”转到其它页面会被记录下来，而从其它页面转到“MainPage*”会有两次记录，从而造成第二次按尾部“返回（Back）”按钮的时候仍然会返回到“MainPage*”，这在本程序中是不需要的）。但如果在导航到“MainPage*”以外的页面时，仍然会导航到指定的页面）。
            // 设置了启动页面为“MainPage”：与上面类似，只是转向“MainPageRotate”页面。

            if (e.Uri.ToString().Contains("MainPage.xaml") || e.Uri.ToString().Contains("MainPageRotate.xaml"))
            {
                // IsFirstLoad is cleared before the redirect is queued, so when the queued
                // Navigate reaches this handler again it passes through instead of being cancelled
                // over and over.
                if (DBHelper.Instance.IsFirstLoad)// 第一次加载时处理
                {
                    e.Cancel = true;
                    DBHelper.Instance.IsFirstLoad = false;// 第一次时，不要导航到MainPage*页面（在DBHelper的构造函数里，init属性为true），以便避免两次导航记录进入浏览器尾部，确保就算进入“/MainPage”或“/MainPageRotate.xaml”页面，按“返回（back）”键也能直接退出程序，而不是回到第一次时进入的页面
                    string page = string.Format("/{0}", DBHelper.Instance.RootPage);
                    
                    // Any stored value that names neither main page is replaced, so the redirect
                    // can only land on a page this handler recognises.
                    if (!page.Contains("MainPage.xaml") && !page.Contains("MainPageRotate.xaml"))
                        page = "/MainPage.xaml";//再次保证导航页面是 "/MainPage.xaml" 或者 "/MainPageRotate.xaml"

                    Uri uri = new Uri(page, UriKind.Relative);
                    // The new navigation is posted to the dispatcher rather than started inside
                    // the Navigating handler, so it runs after the cancelled navigation has
                    // finished unwinding.
                    RootFrame.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            RootFrame.Navigate(uri);
                        }));
                }
            }
        }


        /// <summary>
        /// Runs on the first Navigated event; it also switches the frame-rate counter off,
        /// overriding the constructor's setting even under a debugger.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            Application.Current.Host.Settings.EnableFrameRateCounter = false;
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;
            RootFrame.Navigated -= CompleteInitializePhoneApplication;         // Remove this handler since it is no longer needed
        }
    }
}
