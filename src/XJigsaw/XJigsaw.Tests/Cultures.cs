using System.Globalization;

namespace XJigsaw.Tests
{
    /// <summary>
    /// Each test sets the culture first, as an earlier test may leave another.
    /// </summary>
    internal static class Cultures
    {
        // The UI culture that AppResources follows, as the device's language sets it.
        public static void Use(string name) => CultureInfo.CurrentUICulture = new CultureInfo(name);
    }
}
