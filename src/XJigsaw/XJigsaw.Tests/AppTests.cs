/*
 * Checks that App builds a Shell with one tab bar holding the BestScore and Server tabs and their
 * pages. It also checks that App's constructor fills the static BestScoreViewModel.Levels from
 * levels.json, and leaves it empty when that file is absent.
 */
using System;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using XJigsaw.ViewModels;
using XJigsaw.Views;

// The tests share BestScoreViewModel.Levels, the environment and the UI culture: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XJigsaw.Tests
{
    public class AppTests
    {
        [Fact]
        public void AppShowsTheBestScoreAndServerTabsInAShell()
        {
            Cultures.Use("");
            var tabs = Assert.Single(((Shell)new App().MainPage).Items).Items.SelectMany(section => section.Items).ToList();
            Assert.Equal(new[] { "BestScore", "Server" }, tabs.Select(tab => tab.Title));
            Assert.IsType<BestScorePage>(tabs[0].Content);
            Assert.IsType<HistoryPublicPage>(tabs[1].Content);
        }

        [Fact]
        public void TheStartReadsTheSavedLevelsAndHasNoneWithoutTheFile()
        {
            var data = Directory.CreateTempSubdirectory().FullName;
            // On Linux, .NET takes LocalApplicationData from XDG_DATA_HOME, so App looks for
            // levels.json in this new, empty folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            new App();
            Assert.Empty(BestScoreViewModel.Levels);

            // The keys must match Level's property names as written, because System.Text.Json
            // matches them case-sensitively by default.
            File.WriteAllText(Path.Combine(data, "levels.json"), "[{\"ID\":2,\"BestScore\":0},{\"ID\":3,\"BestScore\":65}]");
            new App();
            Assert.Equal(new[] { (2, 0), (3, 65) }, BestScoreViewModel.Levels.Select(level => (level.ID, level.BestScore)));
        }
    }
}
