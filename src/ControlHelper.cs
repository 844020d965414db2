/*
 * Splits a long string into a list of wrapped TextBlocks, each holding up to 1000 characters, so
 * the caller can stack them in a panel.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

namespace ConstellationWP71
{
    /// <summary>
    /// 这是一个处理控件的工具类
    /// </summary>
    public class ControlHelper
    {
        /// <summary>
        /// 文本大于1073 控件不显示,所以需要将这个60000字符的文本分开多个控件显示
        /// </summary>
        public static List<TextBlock> ComputeTextBlock(string str, SolidColorBrush color)
        {
            int length = 1000;
            TextBlock tb = null;
            List<TextBlock> blockList = new List<TextBlock>();
            try
            {
                int count = str.Length / length;
                // Rounds the chunk count up: 2500 characters give 2, then 3 blocks of 1000, 1000
                // and 500; exactly 2000 gives 2; an empty string gives 0 and an empty list.
                count = count * length < str.Length ? count + 1 : count;
                for (int i = 0; i < count; i++)
                {
                    int len = str.Length - i * length > length ? length : str.Length - i * length;
                    tb = new TextBlock();
                    tb.FontSize = 22;
                    tb.TextWrapping = System.Windows.TextWrapping.Wrap;
                    tb.Text = str.Substring(i * length, len);
                    tb.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                    if (color != null) tb.Foreground = color;
                    blockList.Add(tb);
                }
            }
            catch { }
            // A null string throws on str.Length inside the try, the catch swallows it, and an
            // empty list is returned.
            return blockList;
        }
    }
}
