/*
 * A user control that only initializes its XAML content; it declares HandDown and HandUp events
 * and overrides both left-button handlers with empty bodies.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ConstellationWP71
{
    public partial class ImageItem : UserControl
    {
        public ImageItem()
        {
            InitializeComponent();

        }

        public event EventHandler HandDown;
        public event EventHandler HandUp;

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
        }
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {

        }
    }
}
