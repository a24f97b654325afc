// Stand-in for Xamarin.Forms' platform renderers: shows a page as lines of text. Its title; each label's text,
// a horizontal StackLayout's children on one line; a ListView's rows, each made from ItemTemplate with its item as
// BindingContext; an image's file and whether it is found beside the program; any other view by its type name.
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace Xamarin.Forms.Platform.Text
{
    public static class TextRenderer
    {
        public static string[] Render(Page page) => new[] { page.Title }.Concat(Lines(page)).ToArray();

        private static IEnumerable<string> Lines(object view)
        {
            switch (view)
            {
                case null:
                    return Enumerable.Empty<string>();
                case ContentPage page:
                    return Lines(page.Content);
                case ScrollView scroll:
                    return Lines(scroll.Content);
                case ViewCell cell:
                    return Lines(cell.View);
                case StackLayout stack when stack.Orientation == StackOrientation.Horizontal:
                    return new[] { string.Join("  ", stack.Children.SelectMany(Lines)) };
                case StackLayout stack:
                    return stack.Children.SelectMany(Lines);
                case Label label:
                    return new[] { label.Text };
                case Image image:
                    var file = (image.Source as FileImageSource)?.File;
                    var found = file != null && File.Exists(Path.Combine(AppContext.BaseDirectory, file));
                    return new[] { $"[Image {file}: {(found ? "found" : "not found")}]" };
                case ListView list:
                    // A ListView without ItemTemplate fails here with a null reference;
                    // Xamarin.Forms instead shows each item's ToString().
                    return (list.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>()).SelectMany(item =>
                    {
                        var row = (BindableObject)list.ItemTemplate.CreateContent();
                        row.BindingContext = item;
                        return Lines(row);
                    });
                default:
                    return new[] { $"[{view.GetType().Name}]" };
            }
        }
    }
}
