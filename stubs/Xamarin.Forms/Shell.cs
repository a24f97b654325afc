// Stand-in for Xamarin.Forms (a UI framework): Shell, its tabs, and the attached properties that pages set on it.
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class Shell : Page
    {
        /// <summary>
        /// Unlike Xamarin.Forms, adding items here sets no Parent, so no BindingContext passes from
        /// the shell down to its tabs.
        /// </summary>
        public IList<ShellItem> Items { get; } = new List<ShellItem>();

        public static void SetNavBarIsVisible(BindableObject obj, bool value) => obj.AttachedValues["NavBarIsVisible"] = value;

        public static void SetTabBarIsVisible(BindableObject obj, bool value) => obj.AttachedValues["TabBarIsVisible"] = value;

        public static void SetNavBarHasShadow(BindableObject obj, bool value) => obj.AttachedValues["NavBarHasShadow"] = value;
    }

    public class ShellItem : Element
    {
        public IList<ShellSection> Items { get; } = new List<ShellSection>();
    }

    public class TabBar : ShellItem
    {
    }

    public class ShellSection : Element
    {
        public IList<ShellContent> Items { get; } = new List<ShellContent>();

        public static implicit operator ShellSection(ShellContent shellContent) => new ShellSection { Items = { shellContent } };
    }

    public class ShellContent : Element
    {
        public string Title { get; set; }
        public object Content { get; set; }
    }
}
