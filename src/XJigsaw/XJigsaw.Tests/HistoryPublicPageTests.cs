/*
 * Checks that HistoryPublicPage, built from its XAML, has the resource title and a stack of
 * exactly two views: the construction.jpeg image, then the ad banner with its unit id.
 */
using MarcTron.Plugin.Controls;
using Xamarin.Forms;
using Xunit;
using XJigsaw.Views;

namespace XJigsaw.Tests
{
    public class HistoryPublicPageTests
    {
        [Fact]
        public void HistoryPublicPageShowsItsTitleThePictureAndTheAdBanner()
        {
            Cultures.Use("");
            var page = new HistoryPublicPage();
            Assert.Equal("Title", page.Title);
            var content = ((StackLayout)page.Content).Children;
            Assert.Equal(2, content.Count);
            Assert.Equal("construction.jpeg", ((FileImageSource)Assert.IsType<Image>(content[0]).Source).File);
            Assert.Equal("ca-app-pub-0000000000000000/0000000000", Assert.IsType<MTAdView>(content[1]).AdsId);
        }
    }
}
