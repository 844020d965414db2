/*
 * Loading overlay whose text, visibility and animation are all changed through
 * Dispatcher.BeginInvoke. Its methods can therefore be called from any thread and take effect
 * later on the UI thread. Show starts the storyboard and makes the control visible, and Hide
 * collapses it and stops the storyboard.
 */
using System.Windows.Controls;

namespace ConstellationWP71.UC
{
    public partial class UCLoading : UserControl
    {
        public UCLoading()
        {
            InitializeComponent();
        }
        public void SetLoadingText(string text)
        {
            this.Dispatcher.BeginInvoke(delegate
            {
                this.loadingText.Text = text;
            });
        }

        public string LoadingText
        {
            set
            {
                this.Dispatcher.BeginInvoke(delegate
                {
                    this.loadingText.Text = value;
                });
            }
        }

        /// <summary>
        /// Puts back the default text after a custom message from Show, SetLoadingText or
        /// LoadingText.
        /// </summary>
        public void Reset()
        {
            this.Dispatcher.BeginInvoke(delegate
            {
                this.loadingText.Text = "Loading...";
            });
        }

        public void Show(string message)
        {
            try
            {
                this.Dispatcher.BeginInvoke(delegate
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        // A null or empty message keeps the current text. SetLoadingText queues
                        // another dispatcher call, so the new text lands after this block has
                        // already shown the overlay.
                        SetLoadingText(message);
                    }
                    this.storyboard.Begin();
                    this.Visibility = System.Windows.Visibility.Visible;
                });
            }
            catch
            {

            }
        }

        public void Hide()
        {
            try
            {
                this.Dispatcher.BeginInvoke(delegate
                {
                    this.Visibility = System.Windows.Visibility.Collapsed;
                    storyboard.Stop();
                });
            }
            catch
            {

            }
        }
    }
}
