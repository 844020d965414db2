/*
 * Offline feature tests that drive the app only through PhoneHost taps, swipes and back presses,
 * as the shell does. Each test starts with AppHost.Launch, sometimes with a saved home page, then
 * checks the page type, the navigation query string or element text. Panel children are addressed
 * as NAME/i with a zero-based index, so svList/1 is the second sign and spMonthMenu/2 the third
 * month. AppTest removes downloaded data before and after each test, so every launch reads the
 * installed data.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using ConstellationWP71;
using ConstellationWP71.UC;
using Xunit;

namespace ConstellationWP71.Tests
{
    /// <summary>
    /// 不需要服务器的功能，如外壳那样经由 PhoneHost 操作
    /// </summary>
    public class JobTests : AppTest
    {
        [Fact]
        public void LaunchOpensTheHomeListAndBackLeavesTheApp()
        {
            AppHost.Launch();
            AppHost.Page<MainPage>();
            // On the home page the frame has nothing to go back to, so Back returns false, meaning
            // the app would exit.
            Assert.False(PhoneHost.Back());
        }

        [Fact]
        public void LaunchFallsBackToMainPageWhenTheSavedHomeIsNoHome()
        {
            // A saved home that is not one of the two home pages is not used; the list home opens
            // instead.
            AppHost.Launch("PageAbout.xaml");
            AppHost.Page<MainPage>();
        }

        [Fact]
        public void HomeListShowsEverySignAndOpensItsPage()
        {
            AppHost.Launch();
            var items = Panel("svList").Children.Cast<UCConstellation>().ToList();
            Assert.Equal(12, items.Count);
            Assert.Equal("金牛座(4.20-5.20)", ((TextBlock)PhoneHost.Find(items[1], "txtTitle")).Text);
            Assert.Equal("稳重、务实、有耐心", ((TextBlock)PhoneHost.Find(items[1], "txtMark")).Text);

            // Index 1 is the second child, and sign IDs start at 1, so the query ID is "2".
            PhoneHost.Tap("svList/1");
            AppHost.Page<PageConstellation>();
            Assert.Equal("2", PhoneHost.Page.NavigationContext.QueryString["ID"]);
        }

        [Fact]
        public void ConstellationPageShowsTheSignAndOpensAMonth()
        {
            AppHost.Launch();
            PhoneHost.Tap("svList/4");
            Assert.Equal("狮子座", AppHost.Text("tbName"));
            Assert.Equal("7.23-8.22", AppHost.Text("tbDateRange"));
            Assert.StartsWith("狮子座是黄道第五宫", ((TextBlock)Panel("sp").Children[0]).Text);
            var months = Panel("spMonthMenu").Children.Cast<UCMonthMenu>().Select(m => m.ButtonText).ToList();
            Assert.Equal(12, months.Count);
            Assert.Equal("三月", months[2]);

            // spMonthMenu/2 is the third month, so the query carries ConstellationID 5 (from
            // svList/4), MonthID 3 and the current year.
            PhoneHost.Tap("spMonthMenu/2");
            AppHost.Page<PageDetailsOfMonth>();
            var query = PhoneHost.Page.NavigationContext.QueryString;
            Assert.Equal(new[] { "5", DateTime.Now.Year.ToString(), "3" }, new[] { query["ConstellationID"], query["YearID"], query["MonthID"] });
        }

        [Fact]
        public void ConstellationPageReadsTheIdFromTheQueryWhenNoSignIsSelected()
        {
            AppHost.Launch();
            // Navigating straight to the page, not through the list, makes it take ID=12 from the
            // query string.
            PhoneHost.Page.NavigationService.Navigate(new Uri("/PageConstellation.xaml?ID=12", UriKind.Relative));
            PhoneHost.RunUntilIdle();
            Assert.Equal("双鱼座", AppHost.Text("tbName"));
        }

        [Fact]
        public void RotatingHomeTurnsShowsAFrontSignAndOpensIt()
        {
            AppHost.Launch("MainPageRotate.xaml");
            MainPageRotate page = AppHost.Page<MainPageRotate>();
            // offset is private, so it is read by reflection. After a right swipe (Swipe(false))
            // it is -0.5, and after the following left swipe it is 0.5.
            FieldInfo offset = typeof(MainPageRotate).GetField("offset", BindingFlags.Instance | BindingFlags.NonPublic);
            PhoneHost.Swipe(false);
            Assert.Equal(-0.5, offset.GetValue(page));
            PhoneHost.Swipe(true);
            Assert.Equal(0.5, offset.GetValue(page));

            var items = Panel("moveCanvas").Children.Cast<ImageItem>().ToList();
            Assert.Equal(12, items.Count);
            // Find skips elements that are not Visible, so null here means the detail panel is
            // hidden until a sign is chosen.
            Assert.Null(PhoneHost.Find(page, "constellationDes"));
            // The front sign is the one at full opacity. The test expects its index in moveCanvas
            // to match its index in ConstellationList, which the mark check relies on.
            int front = items.FindIndex(i => i.Opacity == 1);
            string name = ((TextBlock)PhoneHost.Find(items[front], "tbName")).Text;
            PhoneHost.Tap("moveCanvas/" + front);
            Assert.NotNull(PhoneHost.Find(page, "constellationDes"));
            Assert.Equal(name, AppHost.Text("txtTitle"));
            Assert.Equal(DBHelper.Instance.ConstellationList[front].Mark, AppHost.Text("txtMark"));

            // 选中时停止旋转；返回后详细已隐藏，btnHide 隐藏详细后继续旋转
            double[] selected = items.Select(i => i.Opacity).ToArray();
            // Running the dispatcher again leaves every opacity unchanged, which shows that
            // rotation stops while a sign is selected.
            PhoneHost.RunUntilIdle();
            Assert.Equal(selected, items.Select(i => i.Opacity));
            PhoneHost.Tap("constellationDes");
            Assert.Equal(name, AppHost.Text("tbName"));
            PhoneHost.Back();
            Assert.Null(PhoneHost.Find(page, "constellationDes"));
            // The front sign is looked up again before it is re-selected, because the earlier
            // index is not reused.
            PhoneHost.Tap("moveCanvas/" + items.FindIndex(i => i.Opacity == 1));
            selected = items.Select(i => i.Opacity).ToArray();
            PhoneHost.Tap("btnHide");
            Assert.Null(PhoneHost.Find(page, "constellationDes"));
            // Different opacities after btnHide show that the rotation has resumed.
            Assert.NotEqual(selected, items.Select(i => i.Opacity));
        }

        [Fact]
        public void DescriptionShowsTheConstellationText()
        {
            AppHost.Launch();
            // A name that is not found on the page is matched against the text of the
            // ApplicationBar buttons and menu items.
            PhoneHost.Tap("说明");
            AppHost.Page<PageDescription>();
            Assert.StartsWith("星座，是人们为了认识星空", AppHost.Text("stbDescription"));
        }

        [Fact]
        public void AboutOpensWriteToUs()
        {
            AppHost.Launch();
            PhoneHost.Tap("关于");
            Assert.StartsWith("V2.0", AppHost.Text("scrollableTextBlock1"));
            PhoneHost.Tap("textBlock4");
            AppHost.Page<SendMessagePage>();
        }

        [Fact]
        public void SettingsSaveTheHomeForTheNextLaunchAndClearTheCache()
        {
            AppHost.Launch();
            PhoneHost.Tap("设置");
            Assert.Equal(true, ((RadioButton)PhoneHost.Find(PhoneHost.Page, "rbtnDefault")).IsChecked);
            PhoneHost.Tap("rbtnRotate");
            PhoneHost.Tap("btnSet");
            // btnSet only saves the choice; the second Launch checks that the rotating home takes
            // effect on the next start.
            Assert.Equal("设置已修改，将在下一次启动时生效。", AppHost.Messages.Last());

            AppHost.Launch();
            AppHost.Page<MainPageRotate>();
            PhoneHost.Tap("设置");
            Assert.Equal(true, ((RadioButton)PhoneHost.Find(PhoneHost.Page, "rbtnRotate")).IsChecked);
            Assert.Equal(false, ((RadioButton)PhoneHost.Find(PhoneHost.Page, "rbtnDefault")).IsChecked);

            PhoneHost.Tap("btnClearCache");
            Assert.Equal("清除完成，程序数据已经重置。", AppHost.Messages.Last());
            // Clearing the cache removes the data directory along with the saved home, so the next
            // launch opens MainPage again.
            Assert.False(PathHelper.CheckDirectory(DBHelper.DataDirectory));
            AppHost.Launch();
            AppHost.Page<MainPage>();
        }

        [Fact]
        public void SavingSettingsKeepsTheDownloadedData()
        {
            // A downloaded config is written before launch. Saving settings must keep its
            // Subversion of 2.0 and add RootPage beside it.
            PathHelper.CreateDirectory(DBHelper.DataDirectory, true);
            using (var file = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            using (var sw = new System.IO.StreamWriter(file.CreateFile(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile)))
            {
                sw.Write("<Data><Config><Subversion>2.0</Subversion></Config></Data>");
            }
            AppHost.Launch();
            PhoneHost.Tap("设置");
            PhoneHost.Tap("rbtnRotate");
            PhoneHost.Tap("btnSet");
            var doc = DBHelper.ParseXDocument(DBHelper.DataDirectory + "/" + DBHelper.ConfigFile);
            Assert.Equal("2.0", doc.Root.Element("Config").Element("Subversion").Value);
            Assert.Equal("MainPageRotate.xaml", doc.Root.Element("Config").Element("RootPage").Value);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("MainPageRotate.xaml")]
        public void EitherHomeNavigatesToEachPageAndBack(string rootPage)
        {
            AppHost.Launch(rootPage);
            var home = PhoneHost.Page;
            // Each menu item text is paired with the page it must open. Back must return to the
            // same home page instance every time.
            foreach (var target in new[] { Tuple.Create("说明", typeof(PageDescription)), Tuple.Create("更新", typeof(PageUpdate)),
                Tuple.Create("设置", typeof(PageSet)), Tuple.Create("关于", typeof(PageAbout)), Tuple.Create("资讯", typeof(NewsListPage)) })
            {
                Assert.True(PhoneHost.Tap(target.Item1));
                Assert.IsType(target.Item2, PhoneHost.Page);
                Assert.True(PhoneHost.Back());
                Assert.Same(home, PhoneHost.Page);
            }
        }
    }
}
