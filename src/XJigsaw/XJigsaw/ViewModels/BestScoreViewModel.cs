/*
 * Levels is static and is shared by every instance, and App sets it. Each instance has its own
 * LevelsHasScore.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using XJigsaw.Models;

namespace XJigsaw.ViewModels
{
    public class BestScoreViewModel
    {
        public static List<Level> Levels { get; set; } = new List<Level>();

        public ObservableCollection<Level> LevelsHasScore { get; } = new ObservableCollection<Level>();
    }
}
