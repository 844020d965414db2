// 代替 Windows Phone 7.1 运行时（Silverlight）：控件、输入与导航中本程序用到的类型。
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class UIElementCollection : Collection<UIElement>
    {
        private readonly UIElement owner;

        internal UIElementCollection(UIElement owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Insertion sets VisualParent without checking for an existing parent, and removal or
        /// Clear never resets it, whereas Silverlight throws when adding an element that already
        /// has a parent and detaches elements that are removed.
        /// </summary>
        protected override void InsertItem(int index, UIElement item)
        {
            item.VisualParent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }
        public Brush Background { get; set; }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get { return Children; }
        }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    // 替身不做布局：位置与层次不保存
    public class Canvas : Panel
    {
        public static void SetLeft(UIElement element, double length)
        {
        }

        public static void SetTop(UIElement element, double length)
        {
        }

        public static void SetZIndex(UIElement element, int value)
        {
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
        public Brush Foreground { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        public TextBox()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class ContentControl : FrameworkElement
    {
        private object content;

        public object Content
        {
            get { return content; }
            set
            {
                content = value;
                if (value is UIElement)
                {
                    ((UIElement)value).VisualParent = this;
                }
            }
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get { return content is UIElement ? new[] { (UIElement)content } : new UIElement[0]; }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class Button : ButtonBase
    {
    }

    public class RadioButton : ButtonBase
    {
        public RadioButton()
        {
            IsChecked = false;
        }

        public bool? IsChecked { get; set; }
        public string GroupName { get; set; }

        // 选中自己，并取消同一页面中同组的其他按钮
        protected override void OnClick()
        {
            UIElement root = this;
            while (root.VisualParent != null)
            {
                root = root.VisualParent;
            }
            foreach (RadioButton other in Descendants(root))
            {
                // Grouping here is by equal GroupName across the whole visual tree, so buttons
                // with no GroupName anywhere on the page act as one group; Silverlight groups
                // buttons without a GroupName by their shared parent.
                if (other != this && other.GroupName == GroupName)
                {
                    other.IsChecked = false;
                }
            }
            IsChecked = true;
            base.OnClick();
        }

        private static IEnumerable<RadioButton> Descendants(UIElement element)
        {
            foreach (UIElement child in element.VisualChildren)
            {
                if (child is RadioButton)
                {
                    yield return (RadioButton)child;
                }
                foreach (RadioButton button in Descendants(child))
                {
                    yield return button;
                }
            }
        }
    }

    public class Page : UserControl
    {
        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; internal set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        internal void RaiseNavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }
    }

    public class Frame : ContentControl
    {
        private readonly Stack<Page> backStack = new Stack<Page>();

        public event EventHandler<NavigatingCancelEventArgs> Navigating;
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        // 按 uri 的路径找到同名的 .xaml，创建其 x:Class 页面
        public bool Navigate(Uri source)
        {
            // Navigation completes synchronously here, raising Navigating, OnNavigatedTo and
            // Navigated before Navigate returns, while Silverlight's Frame navigates
            // asynchronously.
            NavigatingCancelEventArgs navigating = new NavigatingCancelEventArgs(source);
            if (Navigating != null)
            {
                Navigating(this, navigating);
            }
            if (navigating.Cancel)
            {
                return false;
            }
            string[] parts = source.OriginalString.Split(new[] { '?' }, 2);
            Page page = XamlLoader.CreatePage(Application.Current.GetType().Assembly, parts[0]);
            if (page == null)
            {
                if (NavigationFailed != null)
                {
                    NavigationFailed(this, new NavigationFailedEventArgs(source));
                }
                return false;
            }
            Dictionary<string, string> query = new Dictionary<string, string>();
            if (parts.Length > 1)
            {
                foreach (string pair in parts[1].Split('&'))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    query[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : string.Empty;
                }
            }
            page.NavigationService = new NavigationService(this);
            page.NavigationContext = new NavigationContext(query);
            if (Content is Page)
            {
                backStack.Push((Page)Content);
            }
            Show(page, source);
            return true;
        }

        public void GoBack()
        {
            // Going back raises no Navigating event and passes a null Uri to OnNavigatedTo and
            // Navigated, unlike Silverlight, which raises a cancelable Navigating and reports the
            // page's Uri.
            Show(backStack.Pop(), null);
        }

        private void Show(Page page, Uri source)
        {
            Content = page;
            NavigationEventArgs e = new NavigationEventArgs(source);
            page.RaiseNavigatedTo(e);
            if (Navigated != null)
            {
                Navigated(this, e);
            }
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    // 按下再松开即为单击
    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Any left-button release clicks the control, with no check that the press began on
            // it, unlike Silverlight's default release-mode button.
            OnClick();
            e.Handled = true;
        }

        protected virtual void OnClick()
        {
            if (Click != null)
            {
                Click(this, new RoutedEventArgs());
            }
        }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
        private readonly Point position;

        internal MouseEventArgs(Point position)
        {
            this.position = position;
        }

        // 替身只有页面坐标
        public Point GetPosition(UIElement relativeTo)
        {
            return position;
        }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        internal MouseButtonEventArgs(Point position)
            : base(position)
        {
        }

        public bool Handled { get; set; }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly System.Windows.Controls.Frame frame;

        internal NavigationService(System.Windows.Controls.Frame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack
        {
            get { return frame.CanGoBack; }
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }

    public class NavigationContext
    {
        internal NavigationContext(IDictionary<string, string> queryString)
        {
            QueryString = queryString;
        }

        public IDictionary<string, string> QueryString { get; private set; }
    }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }

    public class NavigatingCancelEventArgs : EventArgs
    {
        internal NavigatingCancelEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
        public bool Cancel { get; set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        internal NavigationFailedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }
}
