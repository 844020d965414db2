/*
 * A user control whose only content is one text block; ButtonText reads and writes that block's
 * Text directly, so no separate copy is kept.
 */
using System.Windows.Controls;

namespace ConstellationWP71.UC
{
    /// <summary>
    /// 星座页面中的月份菜单项
    /// </summary>
    public class UCMonthMenu : UserControl
    {
        private TextBlock tbMonth = new TextBlock();

        public UCMonthMenu()
        {
            Content = tbMonth;
        }

        public string ButtonText
        {
            get
            {
                return tbMonth.Text;
            }
            set
            {
                tbMonth.Text = value;
            }
        }
    }
}
