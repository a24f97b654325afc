/*
 * Checks the app's resource strings through reflection, since their properties are static and
 * non-public. It collects every string property of AppResources (expected to number 68), reads
 * each from AppResources and from AppResources_zh_CN, and requires no null and one known title in
 * each. It then requires AppResources to give the English values under the fr UI culture and the
 * Chinese values under zh-CN.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;
using XJigsaw.Resources;

namespace XJigsaw.Tests
{
    public class AppResourcesTests
    {
        private static string Read(Type resources, string name) =>
            (string)resources.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        [Fact]
        public void EveryStringReadsInEnglishAndInChineseUnderZhCN()
        {
            var names = typeof(AppResources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(property => property.PropertyType == typeof(string)).Select(property => property.Name).ToList();
            // The count of string properties; adding or removing a resource string means changing
            // 68.
            Assert.Equal(68, names.Count);

            Cultures.Use("");
            var english = names.Select(name => Read(typeof(AppResources), name)).ToList();
            var chinese = names.Select(name => Read(typeof(AppResources_zh_CN), name)).ToList();
            Assert.DoesNotContain(null, english);
            Assert.DoesNotContain(null, chinese);
            Assert.Equal("Title", AppResources.XJigsaw_Jigsaw_Title);
            Assert.Equal("标题", AppResources_zh_CN.XJigsaw_Jigsaw_Title);

            Cultures.Use("fr");
            Assert.Equal(english, names.Select(name => Read(typeof(AppResources), name)));
            Cultures.Use("zh-CN");
            Assert.Equal(chinese, names.Select(name => Read(typeof(AppResources), name)));
        }
    }
}
