/*
 * Checks DBHelper's data loading without starting the app. The installed data gives twelve signs
 * with IDs 1 to 12. A constellation file written to isolated storage replaces the installed one,
 * while the config is still read from the install. ControlHelper.ComputeTextBlock cuts text into
 * blocks of at most 1000 characters.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using ConstellationWP71;
using Xunit;

namespace ConstellationWP71.Tests
{
    public class DataTests
    {
        [Fact]
        public void ReadsTheTwelveSignsFromTheShippedData()
        {
            // Removing downloaded data and rebuilding the singleton makes this Instance read the
            // installed files.
            PathHelper.Remove();
            AppHost.Reset();
            var list = DBHelper.Instance.ConstellationList;
            Assert.Equal(Enumerable.Range(1, 12).Select(i => i.ToString()), list.Select(m => m.ID));
            Assert.Equal("白羊座", DBHelper.Instance.GetModelByID("1").Name);
            Assert.Equal("MainPage.xaml", DBHelper.Instance.RootPage);
        }

        [Fact]
        public void PrefersTheDownloadedCopyInIsolatedStorage()
        {
            PathHelper.Remove();
            PathHelper.CreateDirectory(DBHelper.DataDirectory, true);
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            using (StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(DBHelper.DataDirectory + "/" + DBHelper.ConstellationFile, FileMode.Create, file)))
            {
                sw.Write("<Data><Constellation><Item><ID>7</ID><Name>测试座</Name><DateRange>1.1-1.2</DateRange><Mark>m</Mark><Description>d</Description></Item></Constellation></Data>");
            }
            try
            {
                // Reset comes after the file is written so that the rebuilt singleton sees the
                // downloaded copy.
                AppHost.Reset();
                Assert.Equal("测试座", Assert.Single(DBHelper.Instance.ConstellationList).Name);
                // 配置文件没有下载时仍读安装时的数据
                Assert.Equal("1.0", DBHelper.Instance.Subversion);
            }
            finally
            {
                PathHelper.Remove();
            }
            // With the download removed, RefreshData reloads the same Instance from the installed
            // data, giving twelve signs again.
            DBHelper.Instance.RefreshData();
            Assert.Equal(12, DBHelper.Instance.ConstellationList.Count);
        }

        [Fact]
        public void ComputeTextBlockSplitsLongTextIntoBlocksOfAThousand()
        {
            string text = new string('星', 2500);
            var blocks = ControlHelper.ComputeTextBlock(text, new SolidColorBrush(Colors.White));
            // 2500 characters split as 1000 + 1000 + 500. Joining the blocks gives the input back,
            // so nothing is lost at the cuts.
            Assert.Equal(new[] { 1000, 1000, 500 }, blocks.Select(b => b.Text.Length));
            Assert.Equal(text, string.Concat(blocks.Select(b => b.Text)));
            Assert.Single(ControlHelper.ComputeTextBlock("短", null));
            Assert.Empty(ControlHelper.ComputeTextBlock(null, null));
        }
    }
}
