/*
 * Builds PageAbout directly, without launching the app or navigating, and checks its version
 * history and its letter link text. Reset runs first so DBHelper and message boxes start fresh.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ConstellationWP71.UC;
using ConstellationWP71;
using Xunit;

namespace ConstellationWP71.Tests
{
    public class PageTests
    {
        [Fact]
        public void AboutShowsTheVersionHistory()
        {
            AppHost.Reset();
            PageAbout page = new PageAbout();
            var text = (ScrollableTextBlock)PhoneHost.Find(page, "scrollableTextBlock1");
            Assert.StartsWith("V2.0 (2011年10月01日)", text.Text);
            var blocks = ((StackPanel)text.Content).Children.Cast<TextBlock>();
            Assert.EndsWith("V1.0 (2011年5月9日) 发布", blocks.Last().Text);
            Assert.Equal("给我写信", ((TextBlock)PhoneHost.Find(page, "textBlock4")).Text);
        }
    }
}
