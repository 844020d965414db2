/*
 * Keeps the last assigned text and, on each assignment, replaces the panel's children with the
 * blocks that ControlHelper.ComputeTextBlock returns, passing null as its second argument.
 */
using System.Windows.Controls;

namespace ConstellationWP71.UC
{
    /// <summary>
    /// 显示长文本：文本过长时一个 TextBlock 无法显示，所以由 ControlHelper.ComputeTextBlock 分成多个 TextBlock
    /// </summary>
    public class ScrollableTextBlock : UserControl
    {
        private StackPanel panel = new StackPanel();
        private string text;

        public ScrollableTextBlock()
        {
            Content = panel;
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                // The panel is cleared before the check, so a null or empty value leaves no blocks
                // shown, while the getter still returns that value.
                panel.Children.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (TextBlock tb in ControlHelper.ComputeTextBlock(value, null))
                    {
                        panel.Children.Add(tb);
                    }
                }
            }
        }
    }
}
