/*
 * Xamarin.Forms page code-behind whose constructor only loads the layout declared in XAML.
 */
using MarcTron.Plugin.Controls;
using Xamarin.Forms;

namespace XJigsaw.Views
{
    public partial class HistoryPublicPage : ContentPage
    {
        public HistoryPublicPage()
        {
            InitializeComponent();
        }
    }
}
