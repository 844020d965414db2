// 代替 Windows Phone 7.1 的宿主部分：启动应用、排空调度器、轻触/滑动/输入/返回，并把当前页面写成文本。
// 外壳（stubs/PhoneShell）与测试都经由它驱动应用。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace System.Windows
{
    public static class PhoneHost
    {
        // 消息框的显示与作答：参数为标题、正文与按钮
        public static Func<string, string, MessageBoxButton, MessageBoxResult> MessageBoxHandler;

        public static TimeSpan Idle = TimeSpan.FromMilliseconds(500);

        internal static PhoneApplicationFrame Frame { get; set; }

        public static PhoneApplicationPage Page
        {
            get { return Frame.Content as PhoneApplicationPage; }
        }

        // 在当前线程（UI 线程）上创建应用，引发 Launching，并导航到默认页面
        public static Application Launch(Func<Application> createApp)
        {
            Dispatcher.Current = new Dispatcher();
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.Current));
            Application app = createApp();
            PhoneApplicationService.Current.RaiseLaunching();
            Frame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            RunUntilIdle();
            return app;
        }

        public static void RunUntilIdle()
        {
            Dispatcher.Current.RunUntilIdle(Idle, TimeSpan.FromSeconds(30));
        }

        // NAME、NAME/i（面板的第 i 个子元素）或 ApplicationBar 项的文字
        public static bool Tap(string target)
        {
            string[] parts = target.Split('/');
            UIElement element = Find(Page, parts[0]);
            if (element == null)
            {
                ApplicationBarMenuItem item = ApplicationBarItems().FirstOrDefault(i => i.Text == target);
                if (item == null)
                {
                    return false;
                }
                item.RaiseClick();
                RunUntilIdle();
                return true;
            }
            if (parts.Length > 1)
            {
                element = ((Panel)element).Children[int.Parse(parts[1])];
            }
            // Taps always land at 240,400 on the innermost first child, wherever it sits on
            // screen; on a device the touched point picks the element.
            while (element.VisualChildren.Any())
            {
                element = element.VisualChildren.First();
            }
            Press(element, new Point(240, 400), new Point(240, 400));
            return true;
        }

        // 在页面上两个横向位置按下和松开
        public static void Swipe(bool left)
        {
            Press(Page, new Point(left ? 400 : 80, 400), new Point(left ? 80 : 400, 400));
        }

        public static bool Type(string name, string text)
        {
            TextBox box = Find(Page, name) as TextBox;
            if (box != null)
            {
                box.Text = text;
            }
            return box != null;
        }

        // 没有可返回的页面时返回 false：应用退出
        public static bool Back()
        {
            if (!Frame.CanGoBack)
            {
                return false;
            }
            Frame.GoBack();
            RunUntilIdle();
            return true;
        }

        public static void Close()
        {
            PhoneApplicationService.Current.RaiseClosing();
        }

        // 折叠的元素及其内容找不到，也轻触不到
        public static UIElement Find(UIElement root, string name)
        {
            foreach (UIElement child in root.VisualChildren.Where(c => c.Visibility == Visibility.Visible))
            {
                FrameworkElement element = child as FrameworkElement;
                UIElement found = element != null && element.Name == name ? child : Find(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static string Screen()
        {
            StringBuilder text = new StringBuilder(Page.GetType().Name).AppendLine();
            Print(Page, 1, text);
            if (Page.ApplicationBar != null)
            {
                text.AppendLine("[ApplicationBar] " + string.Join(" | ", ApplicationBarItems().Select(i => i.Text)));
            }
            return text.ToString();
        }

        private static IEnumerable<ApplicationBarMenuItem> ApplicationBarItems()
        {
            ApplicationBar bar = Page.ApplicationBar;
            return bar == null ? Enumerable.Empty<ApplicationBarMenuItem>()
                : bar.Buttons.Cast<ApplicationBarMenuItem>().Concat(bar.MenuItems.Cast<ApplicationBarMenuItem>());
        }

        private static void Press(UIElement element, Point down, Point up)
        {
            Bubble(element, true, new MouseButtonEventArgs(down));
            Bubble(element, false, new MouseButtonEventArgs(up));
            RunUntilIdle();
        }

        private static void Bubble(UIElement element, bool down, MouseButtonEventArgs e)
        {
            for (; element != null && !e.Handled; element = element.VisualParent)
            {
                element.RaiseMouse(down, e);
            }
        }

        private static void Print(UIElement parent, int depth, StringBuilder text)
        {
            foreach (UIElement child in parent.VisualChildren.Where(c => c.Visibility == Visibility.Visible))
            {
                text.Append(' ', depth * 2).Append(child.GetType().Name);
                FrameworkElement element = child as FrameworkElement;
                if (element != null && element.Name != null)
                {
                    text.Append(" #").Append(element.Name);
                }
                string content = child is TextBlock ? ((TextBlock)child).Text : child is TextBox ? ((TextBox)child).Text
                    : child is ContentControl ? ((ContentControl)child).Content as string : null;
                if (content != null)
                {
                    text.Append(" \"").Append(content).Append('"');
                }
                if (child is RadioButton)
                {
                    text.Append(((RadioButton)child).IsChecked == true ? " (选中)" : " (未选)");
                }
                if (child.Opacity < 1)
                {
                    text.Append(" Opacity=").Append(child.Opacity.ToString("0.00", Globalization.CultureInfo.InvariantCulture));
                }
                text.AppendLine();
                Print(child, depth + 1, text);
            }
        }
    }
}
