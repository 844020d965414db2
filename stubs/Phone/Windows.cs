// 代替 Windows Phone 7.1 运行时（Silverlight）：System.Windows 中本程序用到的类型。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
            Host = new SilverlightHost();
            ApplicationLifetimeObjects = new List<object>();
        }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; private set; }
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; private set; }
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        internal bool RaiseUnhandledException(Exception ex)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
            if (UnhandledException != null)
            {
                UnhandledException(this, e);
            }
            return e.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class DependencyProperty
    {
        internal DependencyProperty(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }
    }

    public class DependencyObject
    {
        public Dispatcher Dispatcher
        {
            get { return Dispatcher.Current; }
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            // Values are written through the CLR property of the same name by reflection, and a
            // name with no such property throws NullReferenceException; Silverlight keeps the
            // value in its dependency property system instead.
            GetType().GetProperty(dp.Name).SetValue(this, value);
        }
    }

    public class UIElement : DependencyObject
    {
        public UIElement()
        {
            Opacity = 1;
        }

        public Visibility Visibility { get; set; }
        public double Opacity { get; set; }
        public Transform RenderTransform { get; set; }
        public event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonDown;
        public event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonUp;
        public event System.Windows.Input.MouseEventHandler MouseLeave;

        protected virtual void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        protected virtual void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        // 替身不做布局
        public void UpdateLayout()
        {
        }

        internal UIElement VisualParent { get; set; }

        internal virtual IEnumerable<UIElement> VisualChildren
        {
            get { return new UIElement[0]; }
        }

        // 先调用控件的 OnMouseLeftButtonDown/Up，再调用事件的处理程序
        internal void RaiseMouse(bool down, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (down)
            {
                OnMouseLeftButtonDown(e);
            }
            else
            {
                OnMouseLeftButtonUp(e);
            }
            // The handler runs on this element only and never bubbles to VisualParent, whereas
            // Silverlight routes mouse button events up through the parents until one marks them
            // handled.
            System.Windows.Input.MouseButtonEventHandler handler = down ? MouseLeftButtonDown : MouseLeftButtonUp;
            if (!e.Handled && handler != null)
            {
                handler(this, e);
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty MarginProperty = new DependencyProperty("Margin");

        public FrameworkElement()
        {
            Resources = new ResourceDictionary();
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public Thickness Margin { get; set; }
        public ResourceDictionary Resources { get; private set; }
        /// <summary>
        /// Loaded and SizeChanged are never raised in this stub, as it neither loads nor lays out
        /// elements; Silverlight raises them when an element joins the tree and after layout.
        /// </summary>
        public event RoutedEventHandler Loaded;
        public event SizeChangedEventHandler SizeChanged;

        internal Dictionary<string, object> NameScope { get; set; }

        public object FindName(string name)
        {
            object found;
            for (FrameworkElement element = this; element != null; element = element.VisualParent as FrameworkElement)
            {
                if (element.NameScope != null && element.NameScope.TryGetValue(name, out found))
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class SizeChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum TextWrapping
    {
        NoWrap,
        Wrap
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
            : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public struct Point
    {
        public Point(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    // 消息框交给宿主（PhoneHost.MessageBoxHandler）显示并作答
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, string.Empty, MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return PhoneHost.MessageBoxHandler(caption, messageBoxText, button);
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public SilverlightHost()
        {
            Settings = new Settings();
        }

        public Settings Settings { get; private set; }
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Documents
{
    public class LineBreak
    {
    }
}
