/*
 * Exposes a Click event that fires on the left-button press rather than on release. The press is
 * marked handled so it does not bubble further up the visual tree.
 */
using System.Windows.Controls;
using System;
using System.Windows;

namespace ConstellationWP71.UC
{
    public partial class UCImageButton : UserControl
    {
        public UCImageButton()
        {
            InitializeComponent();
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private event EventHandler click;

        public event EventHandler Click
        {
            add
            {
                click += value;
            }
            remove
            {
                click -= value;
            }
        }

        /// <summary>
        /// Raises click with a fresh EventArgs if any handler is attached, and sets Handled whether
        /// or not one is.
        /// </summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            if (click != null)
            {
                click(this, new EventArgs());
            }
            e.Handled = true;
        }

    }
}
