// 代替 Windows Phone 7.1 运行时（Silverlight）：画刷、图像、动画与调度器中本程序用到的类型。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public static class Colors
    {
        public static Color Transparent
        {
            get { return Color.FromArgb(0, 255, 255, 255); }
        }

        public static Color White
        {
            get { return Color.FromArgb(255, 255, 255, 255); }
        }

        public static Color Yellow
        {
            get { return Color.FromArgb(255, 255, 255, 0); }
        }
    }

    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class ImageSource : DependencyObject
    {
    }

    // 替身不绘制图像
    public class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }

    public class Transform : DependencyObject
    {
    }

    public class ScaleTransform : Transform
    {
        public static readonly DependencyProperty ScaleXProperty = new DependencyProperty("ScaleX");
        public static readonly DependencyProperty ScaleYProperty = new DependencyProperty("ScaleY");

        /// <summary>
        /// Both scales default to 0 here, whereas Silverlight's ScaleTransform defaults ScaleX and
        /// ScaleY to 1.
        /// </summary>
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    // 只保存图像的 Uri，不加载也不绘制
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    // 动画不播放：Begin 经调度器把每个动画的目标属性（在含它的页面中按 TargetName 查找）设为终值，再引发 Completed
    public class Storyboard : DependencyObject
    {
        public Storyboard()
        {
            Children = new List<Timeline>();
        }

        public List<Timeline> Children { get; private set; }
        internal FrameworkElement Owner { get; set; }
        public event EventHandler Completed;

        public static void SetTargetName(Timeline element, string name)
        {
            element.TargetName = name;
        }

        public static void SetTargetProperty(Timeline element, string path)
        {
            element.TargetProperty = path;
        }

        public void Begin()
        {
            Dispatcher.BeginInvoke(() =>
            {
                // Every child is cast to ObjectAnimationUsingKeyFrames and only its last key frame
                // is applied, so any other kind of timeline fails here, while Silverlight plays
                // all timeline types over their durations.
                foreach (ObjectAnimationUsingKeyFrames animation in Children)
                {
                    object target = Owner.FindName(animation.TargetName);
                    PropertyInfo property = target.GetType().GetProperty(animation.TargetProperty);
                    property.SetValue(target, XamlLoader.Convert((string)animation.KeyFrames.Last().Value, property.PropertyType));
                }
                if (Completed != null)
                {
                    Completed(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Stop does nothing here, so values applied by Begin stay in place; Silverlight's Stop
        /// removes the storyboard's effect and restores the animated properties' base values.
        /// </summary>
        public void Stop()
        {
        }
    }

    public class Timeline : DependencyObject
    {
        internal string TargetName { get; set; }
        internal string TargetProperty { get; set; }
    }

    public class ObjectAnimationUsingKeyFrames : Timeline
    {
        public ObjectAnimationUsingKeyFrames()
        {
            KeyFrames = new List<DiscreteObjectKeyFrame>();
        }

        public List<DiscreteObjectKeyFrame> KeyFrames { get; private set; }
    }

    public class DiscreteObjectKeyFrame : DependencyObject
    {
        public object Value { get; set; }
    }
}

namespace System.Windows.Threading
{
    // 唯一的 UI 线程：任何线程都可排队，宿主在 UI 线程上执行队列
    public class Dispatcher
    {
        private readonly Queue<KeyValuePair<Action, bool>> queue = new Queue<KeyValuePair<Action, bool>>();
        private readonly AutoResetEvent signal = new AutoResetEvent(false);
        private int operations;

        internal static Dispatcher Current = new Dispatcher();

        public void BeginInvoke(Action a)
        {
            Post(a, false);
        }

        internal void Post(Action a, bool tick)
        {
            lock (queue)
            {
                queue.Enqueue(new KeyValuePair<Action, bool>(a, tick));
            }
            signal.Set();
        }

        internal void OperationStarted()
        {
            Interlocked.Increment(ref operations);
        }

        internal void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
        }

        // 执行队列，直到空闲 idle 时长（计时器的 Tick 不算；等待中的异步操作和线程池中排队的工作最多等 timeout）
        internal void RunUntilIdle(TimeSpan idle, TimeSpan timeout)
        {
            DateTime start = DateTime.UtcNow;
            DateTime last = start;
            while (true)
            {
                KeyValuePair<Action, bool> item = default(KeyValuePair<Action, bool>);
                lock (queue)
                {
                    if (queue.Count > 0)
                    {
                        item = queue.Dequeue();
                    }
                }
                if (item.Key != null)
                {
                    Run(item.Key);
                    if (!item.Value)
                    {
                        last = DateTime.UtcNow;
                    }
                    continue;
                }
                DateTime now = DateTime.UtcNow;
                TimeSpan left = idle - (now - last);
                if (left <= TimeSpan.Zero && ((operations <= 0 && ThreadPool.PendingWorkItemCount == 0) || now - start > timeout))
                {
                    return;
                }
                signal.WaitOne(left > TimeSpan.Zero ? left : TimeSpan.FromMilliseconds(20));
            }
        }

        private static void Run(Action a)
        {
            try
            {
                a();
            }
            catch (Exception ex)
            {
                if (Application.Current == null || !Application.Current.RaiseUnhandledException(ex))
                {
                    throw;
                }
            }
        }
    }

    // UI 线程的同步上下文：异步完成（如 WCF 的 Completed 事件）回到调度器
    internal class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher dispatcher;

        internal DispatcherSynchronizationContext(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            dispatcher.BeginInvoke(() => d(state));
        }

        public override void OperationStarted()
        {
            dispatcher.OperationStarted();
        }

        public override void OperationCompleted()
        {
            dispatcher.OperationCompleted();
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    public class DispatcherTimer
    {
        private readonly Dispatcher dispatcher = Dispatcher.Current;
        private Timer timer;
        private int pending;

        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            timer = new Timer(state =>
            {
                if (Interlocked.Exchange(ref pending, 1) == 0)
                {
                    dispatcher.Post(() =>
                    {
                        pending = 0;
                        if (timer != null && Tick != null)
                        {
                            Tick(this, EventArgs.Empty);
                        }
                    }, true);
                }
            }, null, Interval, Interval);
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }
    }
}
