// Stand-in for Xamarin.Forms (a UI framework): the pages, layouts and views that the project's XAML names,
// with the properties that it sets. They hold their values; the text renderer (TextRenderer.cs) shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Xamarin.Forms
{
    public class View : Element
    {
        public Thickness Margin { get; set; }
        public LayoutOptions HorizontalOptions { get; set; }
        public LayoutOptions VerticalOptions { get; set; }
        public Color BackgroundColor { get; set; }
        public double HeightRequest { get; set; }
    }

    public class Page : Element
    {
        public string Title { get; set; }

        protected virtual void OnAppearing()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SendAppearing() => OnAppearing();
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        private View content;

        public View Content { get => content; set => content = Adopt(value); }

        internal override IEnumerable<Element> LogicalChildren => new[] { content };
    }

    [ContentProperty("Children")]
    public class StackLayout : View
    {
        public StackLayout()
        {
            var children = new ObservableCollection<View>();
            children.CollectionChanged += (sender, e) =>
            {
                // Only added children are adopted. Unlike Xamarin.Forms, a removed child keeps
                // this layout as its Parent.
                foreach (View child in e.NewItems ?? Array.Empty<View>())
                    Adopt(child);
            };
            Children = children;
        }

        public IList<View> Children { get; }
        public StackOrientation Orientation { get; set; }
        public double Spacing { get; set; }
        public Thickness Padding { get; set; }

        internal override IEnumerable<Element> LogicalChildren => Children;
    }

    [ContentProperty("Content")]
    public class ScrollView : View
    {
        private View content;

        public View Content { get => content; set => content = Adopt(value); }

        internal override IEnumerable<Element> LogicalChildren => new[] { content };
    }

    public class ListView : View
    {
        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }
    }

    public class DataTemplate
    {
        private readonly Func<object> loadTemplate;

        public DataTemplate(Func<object> loadTemplate) => this.loadTemplate = loadTemplate;

        public object CreateContent() => loadTemplate();
    }

    [ContentProperty("View")]
    public class ViewCell : Element
    {
        private View view;

        public View View { get => view; set => view = Adopt(value); }

        internal override IEnumerable<Element> LogicalChildren => new[] { view };
    }

    public class Label : View
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
        public Color TextColor { get; set; }
        public TextAlignment VerticalTextAlignment { get; set; }
    }

    public class Image : View
    {
        public ImageSource Source { get; set; }
        public Aspect Aspect { get; set; }
    }

    public class ImageSource
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }
    }
}
