/*
 * One row of the main list, with white title and mark text. Pressing the row plays the sbTo
 * storyboard. The isRunning flag blocks restarting it until its Completed handler clears the flag,
 * so rapid presses do not restart the animation mid-play.
 */
using System.Windows.Controls;
using System.Windows;
using System;
using System.Windows.Media.Animation;
using System.Windows.Media;

namespace ConstellationWP71
{
    public partial class UCConstellation : UserControl
    {
        /// <summary>
        /// True from the moment sbTo begins until sbTo_Completed runs.
        /// </summary>
        private bool isRunning;
        Storyboard sb = new Storyboard();
        public UCConstellation()
        {
            // Required to initialize variables
            InitializeComponent();
            txtMark.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            txtTitle.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!isRunning)
            {
                isRunning = true;
                sbTo.Begin();
            }
        }
        private void LayoutRoot_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void sbTo_Completed(object sender, EventArgs e)
        {
            isRunning = false;
        }
    }
}
