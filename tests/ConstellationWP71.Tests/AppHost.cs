/*
 * Starts the app the way the shell does, through PhoneHost, and reads what it shows. Reset returns
 * the static state to that of a fresh process. It clears DBHelper's private static db field by
 * reflection so the next Instance is rebuilt, records each message box text in Messages and
 * answers boxes with Answer. Launch calls Reset, so Answer must be set after launching. Tests run
 * one at a time because all of this state is static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using ConstellationWP71;
using ConstellationWP71.UC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConstellationWP71.Tests
{
    /// <summary>
    /// 像外壳一样经由 PhoneHost 启动应用；每次启动如同新的进程（DBHelper 单例重建）
    /// </summary>
    public static class AppHost
    {
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Used only for OKCancel boxes; every other kind of box gets OK.
        /// </summary>
        public static MessageBoxResult Answer = MessageBoxResult.OK;

        public static void Reset()
        {
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            typeof(DBHelper).GetField("db", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            DBHelper.CurrentConstellation = null;
            Messages.Clear();
            Answer = MessageBoxResult.OK;
            PhoneHost.MessageBoxHandler = (caption, text, button) =>
            {
                Messages.Add(text);
                return button == MessageBoxButton.OKCancel ? Answer : MessageBoxResult.OK;
            };
        }

        /// <summary>
        /// 启动应用；rootPage 如同设置中保存的首页
        /// </summary>
        public static void Launch(string rootPage = null)
        {
            Reset();
            if (rootPage != null)
            {
                DBHelper.Instance.RootPage = rootPage;
            }
            PhoneHost.Launch(() => new App());
        }

        /// <summary>
        /// 等待经线程池完成的请求（如 WebUtility、UpdateHelper）
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            // Up to 40 RunUntilIdle rounds give thread-pool work time to finish. The condition is
            // checked again after the loop, so success in the last round still passes.
            for (int i = 0; i < 40 && !condition(); i++)
            {
                PhoneHost.RunUntilIdle();
            }
            Assert.True(condition());
        }

        public static string Text(string name)
        {
            UIElement element = PhoneHost.Find(PhoneHost.Page, name);
            // A name that is not found gives null, which is not a TextBlock, so it fails in the
            // ScrollableTextBlock branch with an exception.
            return element is TextBlock ? ((TextBlock)element).Text : ((ScrollableTextBlock)element).Text;
        }

        public static T Page<T>() where T : class
        {
            Assert.IsType<T>(PhoneHost.Page);
            return PhoneHost.Page as T;
        }
    }

    /// <summary>
    /// 功能测试的基类：每个测试前后删除下载的数据
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected AppTest()
        {
            PathHelper.Remove();
        }

        public void Dispose()
        {
            PathHelper.Remove();
        }

        protected static Panel Panel(string name)
        {
            return (Panel)PhoneHost.Find(PhoneHost.Page, name);
        }
    }
}
