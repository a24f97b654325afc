// The host example: it does the platform's part. It creates the App and shows each tab in turn, as a user tapping
// through them: the tab's title, then its page, told that it appears and drawn by the stand-in's text renderer.
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Text;

namespace XJigsaw.Host
{
    public static class Program
    {
        public static void Main()
        {
            // App sets MainPage to a Shell, so the cast holds.
            var shell = (Shell)new App().MainPage;
            foreach (var item in shell.Items)
                foreach (var section in item.Items)
                    foreach (var content in section.Items)
                    {
                        var page = (Page)content.Content;
                        Console.WriteLine($"== {content.Title} ==");
                        // Appearing comes before rendering: the best-score page fills its list
                        // when it appears, so the lines follow the current levels.
                        page.SendAppearing();
                        foreach (var line in TextRenderer.Render(page))
                            Console.WriteLine(line);
                    }
        }
    }
}
