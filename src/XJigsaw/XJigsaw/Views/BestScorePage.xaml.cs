/*
 * Lists the levels whose best score is above zero, rebuilding the view model's collection from the
 * static level list each time the page appears.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using XJigsaw.Models;
using XJigsaw.ViewModels;

namespace XJigsaw.Views
{
    public partial class BestScorePage : ContentPage
    {
        private BestScoreViewModel model;
        public BestScorePage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which loads the binding context this cast expects.
            model = (BestScoreViewModel)BindingContext;
            listView.ItemsSource = model.LevelsHasScore;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ObservableCollection<Level> newItems = model.LevelsHasScore;
            // Refilled in place, so levels scored since the last visit appear.
            newItems.Clear();
            foreach(Level item in BestScoreViewModel.Levels)
            {
                if (item.BestScore > 0)
                {
                    newItems.Add(item);
                }
            }
            listView.ItemsSource = newItems;
        }
    }
}
