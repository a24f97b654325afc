/*
 * Checks the rows that BestScorePage shows. Each appearance rebuilds the rows from
 * BestScoreViewModel.Levels, keeping only levels that have a best time. It also checks how
 * FormatedBestScore turns seconds into hours, minutes and seconds.
 */
using System.Collections.Generic;
using Xamarin.Forms.Platform.Text;
using Xunit;
using XJigsaw.Models;
using XJigsaw.ViewModels;
using XJigsaw.Views;

namespace XJigsaw.Tests
{
    public class BestScoreTests
    {
        [Fact]
        public void BestScorePageListsTheLevelsThatHaveABestTimeEachTimeItAppears()
        {
            Cultures.Use("");
            // Level 2 has no time (0), so it is left out; 65 s shows as 00:01:05, and 3725 s as
            // 01:02:05.
            BestScoreViewModel.Levels = new List<Level> { new Level { ID = 2 }, new Level { ID = 3, BestScore = 65 }, new Level { ID = 5, BestScore = 3725 } };
            var page = new BestScorePage();
            page.SendAppearing();
            Assert.Equal(new[] { "Title", "Level 3  00:01:05", "Level 5  01:02:05" }, TextRenderer.Render(page));

            BestScoreViewModel.Levels[0].BestScore = 30;
            BestScoreViewModel.Levels.RemoveAt(2);
            page.SendAppearing();
            Assert.Equal(new[] { "Title", "Level 2  00:00:30", "Level 3  00:01:05" }, TextRenderer.Render(page));
        }

        [Fact]
        public void FormatedBestScoreIsEmptyWithoutATimeAndCountsTheHoursPastADay()
        {
            Assert.Equal("", new Level { ID = 1 }.FormatedBestScore);
            // 90061 s is 25 h, 1 min and 1 s, so the hours do not wrap at 24.
            Assert.Equal("25:01:01", new Level { ID = 1, BestScore = 90061 }.FormatedBestScore);
        }
    }
}
