/*
 * Lays out one item per constellation from DBHelper on an ellipse and spins them with a 20 ms
 * DispatcherTimer that advances a shared angle each tick. Tapping a fully opaque item fills the
 * detail panel and sets isSelected, which freezes rotation until the hide storyboard completes. A
 * horizontal drag on the page picks the spin direction. Meanwhile the constructor queues LoadNews,
 * which fills spNews with headlines from the web service that open a news page. InitImageItem must
 * follow InitializeComponent because it adds items to moveCanvas.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Threading;

namespace ConstellationWP71
{
    public partial class MainPageRotate : PhoneApplicationPage
    {
        /// <summary>
        /// Last tapped model; it stays null until a tap, and constellationDes_MouseLeftButtonDown
        /// ignores clicks while it is null.
        /// </summary>
        ConstellationModel currentConstellation;
        /// <summary>
        /// Rotation angle in degrees, changed by offset on each tick and reduced modulo 360 only
        /// inside StartMove.
        /// </summary>
        double degree;
        DispatcherTimer timer;
        /// <summary>
        /// True while the detail panel is shown; it stops both the carousel and swipe detection.
        /// </summary>
        bool isSelected;
        Point mousePosition;

        /// <summary>
        /// Centre of the ellipse in canvas coordinates.
        /// </summary>
        double centerX = 240;
        double centerY = 200;

        /// <summary>
        /// Horizontal and vertical radii of the ellipse.
        /// </summary>
        double width = 240;
        double height = 90;
        /// <summary>
        /// Degrees per tick, and its sign sets the direction; at one tick per 20 ms, 0.5 gives 25
        /// degrees per second.
        /// </summary>
        double offset = 0.5;
        List<ImageItem> objList = new List<ImageItem>();
        double itemWidth = 140;
        double itemHeight = 140;
        public MainPageRotate()
        {
            InitializeComponent();
            // LoadNews only posts its work back to the Dispatcher, so the service call is set up
            // on the UI thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(LoadNews));
            InitImageItem();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Plays sbHide on every arrival, so coming back from another page closes the panel,
            // and its Completed handler clears isSelected.
            btnHide_Click(null, null);
            base.OnNavigatedTo(e);
        }

        private void InitImageItem()
        {
            try
            {                
                // Created before the loop so that FreeTimer in the catch can act on it if building
                // an item throws.
                timer = new DispatcherTimer();
                List<ConstellationModel> list = DBHelper.Instance.ConstellationList;
                foreach (ConstellationModel model in list)
                {
                    ImageItem obj = new ImageItem();
                    obj.imgICO.ImageSource = model.ImageIcon;
                    obj.tbName.Text = model.Name;
                    obj.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(image_MouseLeftButtonDown);

                    // StartMove writes ScaleX and ScaleY straight onto RenderTransform, so each
                    // item needs a ScaleTransform here.
                    obj.RenderTransform = new ScaleTransform();
                    // Items stay invisible until the first tick positions and fades them.
                    obj.Opacity = 0;
                    // The tap handler reads the model back from Tag.
                    obj.Tag = model;

                    objList.Add(obj);
                    moveCanvas.Children.Add(obj);
                }
                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = new TimeSpan(0, 0, 0, 0, 20);//20毫秒执行一次
                timer.Start();
            }
            catch
            {
                FreeTimer();
            }
        }

        private void LoadNews(object obj)
        {
            Dispatcher.BeginInvoke(() =>
                {
                    try
                    {
                        ConstellationWP71.ProxyService.MainServiceSoapClient svc = new ProxyService.MainServiceSoapClient();
                        svc.GetNewInformationCompleted += delegate(object send, ConstellationWP71.ProxyService.GetNewInformationCompletedEventArgs e)
                        {
                            // On an error or an empty result, whatever spNews already shows is
                            // left in place.
                            if (e.Error == null && e.Result != null && e.Result.Count > 0)
                            {
                                spNews.Children.Clear();

                                var list = e.Result;
                                for (int i = 0; i < list.Count; i++)
                                {
                                    TextBlock tb = new TextBlock();
                                    tb.Text = list[i].Title;
                                    tb.Tag = list[i];
                                    tb.FontSize = 28;
                                    // Rows alternate colours: even indexes are white and odd ones
                                    // are yellow.
                                    if (i % 2 != 0)
                                    {
                                        tb.Foreground = new SolidColorBrush(Colors.Yellow);
                                    }
                                    else
                                    {
                                        tb.Foreground = new SolidColorBrush(Colors.White);
                                    }
                                    tb.MouseLeftButtonUp += new MouseButtonEventHandler(tb_MouseLeftButtonUp);
                                    spNews.Children.Add(tb);
                                }
                            }
                        };
                        // The Completed handler is attached before this call so that the result
                        // cannot be missed.
                        svc.GetNewInformationAsync(7, false);
                    }
                    catch 
                    {
                    }
                });
        }

        void tb_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            ConstellationWP71.ProxyService.NewInformationModel model = tb.Tag as ConstellationWP71.ProxyService.NewInformationModel;
            if (model != null)
            {
                // The news Id travels to the news page in the query string.
                this.NavigationService.Navigate(new Uri("/NewsPage.xaml?ID=" + model.Id, UriKind.Relative));
            }        
        }

        private void FreeTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                // Nulling the timer makes later FreeTimer calls do nothing.
                timer = null;
            }
        }

        private void StartMove()
        {
            try
            {
                for (int i = 0; i < objList.Count; i++)
                {
                    // 360 / Count is integer division, so 12 items are spaced 30 degrees apart,
                    // but 7 items get 51 degrees each, leaving a wider gap. With no items, the
                    // loop body and its division never run.
                    double temp = (degree + (360 / objList.Count * i)) % 360;
                    temp = temp * Math.PI / 180;

                    double x = width * Math.Sin(temp);
                    double y = height * Math.Cos(temp);

                    // For the scale below, (2*90 - y) / (2.8*90 + 70): the top of the ellipse
                    // (angle 0, y = 90) gives 0.28, and the bottom (angle 180, y = -90) gives
                    // about 0.84, so lower items look nearer.
                    ImageItem imgItem = objList[i];

                    //大小倍数
                    double scale = (2 * height - y) / (2.8 * height + itemHeight / 2);

                    Canvas.SetLeft(imgItem, centerX + x - itemWidth / 2 * scale);
                    Canvas.SetTop(imgItem, centerY - y - itemHeight / 2 * scale);
                    // Larger items draw on top; with 12 items, z runs from about 4 to 11.
                    Canvas.SetZIndex(imgItem, (int)Math.Ceiling(objList.Count * scale));

                    imgItem.RenderTransform.SetValue(ScaleTransform.ScaleXProperty, scale);
                    imgItem.RenderTransform.SetValue(ScaleTransform.ScaleYProperty, scale);
                    // Only items with scale above 0.75 are fully opaque, which means within about
                    // 47 degrees of the bottom. The tap handler requires Opacity == 1, so these
                    // are the only items that can be selected.
                    imgItem.Opacity = scale > 0.75 ? 1 : scale;
                }
                degree += offset;
            }
            catch
            {
                FreeTimer();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer keeps ticking while selected, and only the movement is skipped.
            if (!isSelected)
            {
                StartMove();
            }
        }

        void image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ImageItem item = sender as ImageItem;
                // Taps on faded, far items are ignored.
                if (item.Opacity == 1)
                {
                    ConstellationModel model = item.Tag as ConstellationModel;
                    if (model != null)
                    {
                        currentConstellation = model;
                        imgICO.ImageSource = model.ImageIcon;
                        txtTitle.Text = model.Name;
                        txtMark.Text = model.Mark;
                        // Set before the storyboard starts so the carousel stops at once.
                        isSelected = true;
                        sbShow.Begin();
                    }
                }
            }
            catch
            {
            }
        }

        private void PhoneApplicationPage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!isSelected)
            {
                // Records the press point for swipe direction only while no item is selected.
                mousePosition = e.GetPosition(null);
            }
        }

        private void PhoneApplicationPage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!isSelected)
            {
                // A rightward drag spins with -0.5, and any other release, including a tap with no
                // movement, spins with +0.5.
                offset = e.GetPosition(null).X - mousePosition.X > 0 ? -0.5 : 0.5;
                mousePosition.X = mousePosition.Y = 0;
            }
        }

        private void sbHide_Completed(object sender, EventArgs e)
        {
            // Rotation and swiping resume only once the hide animation has finished.
            isSelected = false;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            sbHide.Begin();
        }

        private void constellationDes_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (currentConstellation != null)
                {
                    // The selection goes into DBHelper and into the query string before
                    // navigating.
                    DBHelper.Instance.CurrentID = currentConstellation.ID;
                    DBHelper.CurrentConstellation = currentConstellation;

                    this.NavigationService.Navigate(new Uri("/PageConstellation.xaml?ID=" + currentConstellation.ID, UriKind.Relative));
                }
            }
            catch
            {
                // Any failure during navigation shows a warning box instead of propagating.
                MessageBox.Show("出问题了。。。", "Warning", MessageBoxButton.OK);
            }
        }

        private void btnDescription_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/PageDescription.xaml", UriKind.Relative));
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/PageAbout.xaml", UriKind.Relative));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/PageUpdate.xaml", UriKind.Relative));
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/PageSet.xaml", UriKind.Relative));
        }

        private void btnNews_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/NewsListPage.xaml", UriKind.Relative));
        }
    }
}
