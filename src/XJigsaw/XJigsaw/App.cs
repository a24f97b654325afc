/*
 * Loads the saved levels into the static BestScoreViewModel.Levels, then builds the Shell. The
 * levels must be loaded first, because BestScorePage reads them. The Shell has one tab bar, which
 * holds a best-score tab and a server tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Xamarin.Forms;
using XJigsaw.Models;
using XJigsaw.Resources;
using XJigsaw.ViewModels;
using XJigsaw.Views;

namespace XJigsaw
{
    public class App : Application
    {
        public App()
        {
            // The levels and their best times, as the game saved them on the device.
            var levels = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "levels.json");
            // A missing file gives an empty list. A file holding JSON null gives null, and
            // malformed JSON makes Deserialize throw JsonException.
            BestScoreViewModel.Levels = File.Exists(levels) ? JsonSerializer.Deserialize<List<Level>>(File.ReadAllText(levels)) : new List<Level>();

            MainPage = new Shell
            {
                Items =
                {
                    new TabBar
                    {
                        // Each ShellContent is wrapped in its own ShellSection through the
                        // implicit conversion.
                        Items =
                        {
                            new ShellContent { Title = AppResources.XJigsaw_Jigsaw_About_BestScore, Content = new BestScorePage() },
                            new ShellContent { Title = AppResources.XJigsaw_Jigsaw_TabServer, Content = new HistoryPublicPage() }
                        }
                    }
                }
            };
        }
    }
}
