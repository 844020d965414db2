// 代替 Windows Phone 的外壳：以应用的输出目录为工作目录启动应用，逐行读取命令，
// 每条命令之后等调度器空闲，再把当前页面打印成文本。
using System;
using System.IO;
using System.Windows;

namespace PhoneShell
{
    internal static class Program
    {
        private static void Main()
        {
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            PhoneHost.MessageBoxHandler = (caption, text, button) =>
            {
                Console.WriteLine("[MessageBox] " + caption + ": " + text);
                // Dialogs with only an OK button return OK at once without waiting, unlike the
                // phone, where MessageBox.Show blocks until the user dismisses it.
                if (button != MessageBoxButton.OKCancel)
                {
                    return MessageBoxResult.OK;
                }
                Console.WriteLine("(ok / cancel)");
                return (Console.ReadLine() ?? string.Empty).Trim() == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
            };
            PhoneHost.Launch(() => new ConstellationWP71.App());
            Console.Write(PhoneHost.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                bool done = words.Length > 1;
                switch (words[0])
                {
                    case "tap":
                        done = done && PhoneHost.Tap(line.Trim().Substring(3).Trim());
                        break;
                    case "type":
                        done = words.Length > 2 && PhoneHost.Type(words[1], words[2]);
                        break;
                    case "swipe":
                        if (done)
                        {
                            PhoneHost.Swipe(words[1] == "left");
                        }
                        break;
                    case "back":
                        if (!PhoneHost.Back())
                        {
                            Console.WriteLine("(应用已退出)");
                            PhoneHost.Close();
                            return;
                        }
                        done = true;
                        break;
                    case "quit":
                        PhoneHost.Close();
                        return;
                    default:
                        done = false;
                        break;
                }
                Console.WriteLine(done ? "----" : "?? " + line);
                Console.Write(PhoneHost.Screen());
            }
            PhoneHost.Close();
        }
    }
}
