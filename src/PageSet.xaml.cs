/*
 * Lets the user choose which start page the app uses and clear its cached data. On navigation it
 * reads RootPage from the cached Config.xml and checks the matching radio button. Saving writes
 * the choice into that file, creating it if needed, and updates DBHelper's in-memory value. The
 * clear button deletes the cached XML files and their folder. Errors in each handler are caught
 * and ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Xml.Linq;
using System.IO.IsolatedStorage;
using System.IO;

namespace ConstellationWP71
{
    public partial class PageSet : PhoneApplicationPage
    {
        // 构造函数
        public PageSet()
        {
            InitializeComponent();
        }

        // 当导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Default when no cached config exists or it has no RootPage; unlike
            // DBHelper.RootPage, this does not fall back to the bundled Config.xml.
            string rootPage = "MainPage.xaml";
            try
            {
                XDocument doc = null;
                if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile))
                {
                    doc = DBHelper.ParseXDocument(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile);
                    if (doc != null)
                    {
                        if (doc.Element("Data").Element("Config").Element("RootPage") != null)
                        {
                            rootPage = doc.Element("Data").Element("Config").Element("RootPage").Value;
                        }
                    }
                }

                // Any other stored value leaves both radio buttons as the XAML set them.
                if (rootPage == "MainPage.xaml")
                {
                    rbtnDefault.IsChecked = true;
                }
                else if (rootPage == "MainPageRotate.xaml")
                {
                    rbtnRotate.IsChecked = true;
                }
            }
            catch (Exception)
            {

            }
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// 设置按钮处理事件。
        /// </summary>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            string rootPage = "MainPage.xaml";
            // If neither button is checked, rootPage stays MainPage.xaml.
            if (this.rbtnDefault.IsChecked.Value == true)
            {
                rootPage = "MainPage.xaml";
            }
            else if (this.rbtnRotate.IsChecked.Value == true)
            {
                rootPage = "MainPageRotate.xaml";
            }

            try
            {
                // Updates DBHelper's cached value now; the message below tells the user the choice
                // takes effect on the next start.
                DBHelper.Instance.RootPage = rootPage;
                IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication();
                using (file)
                {
                    XDocument doc = null;

                    // Ensures the data folder exists before the file is written into it.
                    PathHelper.CreateDirectory(DBHelper.DataDirectory, true);
                    // 配置文件是否已缓存存在。
                    if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile))
                    {
                        doc = DBHelper.ParseXDocument(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile);
                        // Keeps the rest of the cached config, such as Subversion, and either
                        // replaces RootPage or appends it under Config.
                        if (doc.Element("Data").Element("Config").Element("RootPage") != null)
                        {
                            doc.Element("Data").Element("Config").Element("RootPage").SetValue(rootPage);
                        }
                        else
                        {
                            doc.Element("Data").Element("Config").Add(new XElement("RootPage", rootPage));
                        }
                    }
                    else
                    {
                        // No cached config yet: builds Data/Config with a default Subversion of
                        // 0.1 and the chosen RootPage, the shape DBHelper's readers expect.
                        doc = new System.Xml.Linq.XDocument();
                        doc.Declaration = new System.Xml.Linq.XDeclaration("1.0", "utf-8", null);

                        System.Xml.Linq.XElement dataEl = new System.Xml.Linq.XElement("Data");
                        System.Xml.Linq.XElement configEl = new System.Xml.Linq.XElement("Config");
                        configEl.Add(new System.Xml.Linq.XElement("Subversion", "0.1"));//默认
                        configEl.Add(new System.Xml.Linq.XElement("RootPage", rootPage));
                        dataEl.Add(configEl);
                        doc.Add(dataEl);
                    }

                    //保存到缓存中
                    using (StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile, FileMode.Create, file)))
                    {
                        sw.Write(doc.ToString());
                    }
                }

                MessageBox.Show("设置已修改，将在下一次启动时生效。", "提示", MessageBoxButton.OK);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 清除缓存按钮事件。
        /// </summary>
        private void btnClearCache_Click(object sender, RoutedEventArgs e)
        {
            // Deletes each of the three cached XML files that exists and then the folder, so later
            // loads in DBHelper fall back to the bundled Data/ files. Values DBHelper already
            // holds in memory are not cleared here.
            try
            {
                if (PathHelper.CheckDirectory(DBHelper.DataDirectory))
                {
                    if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile))
                    {
                        PathHelper.DeleteFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile);
                    }

                    if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationFile))
                    {
                        PathHelper.DeleteFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationFile);
                    }

                    if (PathHelper.CheckFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationTextFile))
                    {
                        PathHelper.DeleteFile(DBHelper.DataDirectory + "/" + DBHelper.ConstellationTextFile);
                    }

                    PathHelper.DeleteDirectory(DBHelper.DataDirectory);
                }
                MessageBox.Show("清除完成，程序数据已经重置。", "提示", MessageBoxButton.OK);
            }
            catch (Exception)
            {

            }
        }
    }
}
