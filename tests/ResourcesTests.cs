/*
 * Checks the resource classes. Each Chinese word set must hold its own launch word, and each of
 * its strings must reach a CJK ideograph before any Latin letter. The icon resources must number
 * 80, each 16 by 16.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using SystrayComponent.Resources_String;
using Xunit;

namespace SystrayComponent.Tests
{
    public class ResourcesTests
    {
        [Theory]
        [InlineData(typeof(zh_cn), "启动")]
        [InlineData(typeof(zh_tw), "啟動")]
        public void TrayWords_AreInTheirChinese(System.Type words, string launch)
        {
            // The word properties are static and non-public, so reflection only finds them with
            // NonPublic.
            var properties = words.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)).ToList();

            Assert.Equal(launch, properties.Single(p => p.Name == "strTrayLaunch").GetValue(null));
            // Any run of non-Latin characters may come first, but a Latin letter before the first
            // ideograph fails the match.
            Assert.All(properties, p => Assert.Matches(@"^[^A-Za-z]*\p{IsCJKUnifiedIdeographs}", (string)p.GetValue(null)));
        }

        [Fact]
        public void TrayIcons_AreEachAnIcon()
        {
            var icons = typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.Public).Where(p => p.PropertyType == typeof(Icon)).ToList();

            Assert.Equal(80, icons.Count);
            Assert.All(icons, p => Assert.Equal(new Size(16, 16), ((Icon)p.GetValue(null)).Size));
        }
    }
}
