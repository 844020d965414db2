/*
 * Shows the constellation description held by the DBHelper singleton, read once when the page is
 * built.
 */
using Microsoft.Phone.Controls;

namespace ConstellationWP71
{
    /// <summary>
    /// 星座说明页面
    /// </summary>
    public partial class PageDescription : PhoneApplicationPage
    {
        public PageDescription()
        {
            InitializeComponent();
            stbDescription.Text = DBHelper.Instance.ConstellationDescription;
        }
    }
}
