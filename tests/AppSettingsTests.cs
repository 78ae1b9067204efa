/*
 * Tests the AppSettings string store and its ShowTimeSheetSetting flag on the shared local
 * settings, and each test starts from an empty store. ReadSettings should return null, or the
 * given default, for a missing key. The flag should default to true and keep its value across
 * instances. countS and HaveValues should follow the number of stored keys.
 */
using System.Collections.Generic;
using Xunit;

namespace SystrayComponent.Tests
{
    /// <summary>
    /// Joining the LocalSettings collection stops xUnit from running these at the same time as
    /// other tests that clear the same store.
    /// </summary>
    [Collection("LocalSettings")]
    public class AppSettingsTests : LocalSettingsSnapshot
    {
        private readonly AppSettings appSettings = new AppSettings();

        [Fact]
        public void SaveSettings_IsReadBackWithAndWithoutADefault()
        {
            appSettings.SaveSettings("sesion", "S");

            Assert.Equal("S", appSettings.ReadSettings("sesion"));
            // A stored value wins over the default. The default only answers for an absent key.
            Assert.Equal("S", appSettings.ReadSettings("sesion", "N"));
            Assert.Null(appSettings.ReadSettings("actualizarSegundos"));
            Assert.Equal("N", appSettings.ReadSettings("actualizarSegundos", "N"));
        }

        [Fact]
        public void ShowTimeSheetSetting_IsTrueUntilSetAndRaisesPropertyChanged()
        {
            List<string> changed = new List<string>();
            appSettings.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            Assert.True(appSettings.ShowTimeSheetSetting);
            appSettings.ShowTimeSheetSetting = false;

            Assert.False(appSettings.ShowTimeSheetSetting);
            // A fresh instance also reads false, which shows the flag is kept in the store and not
            // in the object.
            Assert.False(new AppSettings().ShowTimeSheetSetting);
            Assert.Equal(new[] { "ShowTimeSheetSetting" }, changed);
        }

        [Fact]
        public void RemoveS_RemovesAStringSettingOnly()
        {
            appSettings.SaveSettings("sesion", "S");
            appSettings.ShowTimeSheetSetting = false;

            appSettings.removeS("sesion");
            // removeS on the flag's key leaves the flag stored, so one setting remains.
            appSettings.removeS("ShowTimeSheetSetting");

            Assert.Null(appSettings.ReadSettings("sesion"));
            Assert.False(appSettings.ShowTimeSheetSetting);
            Assert.Equal(1, appSettings.countS());
        }

        [Fact]
        public void CountSAndHaveValues_FollowTheStoredSettings()
        {
            Assert.Equal(0, appSettings.countS());
            Assert.False(appSettings.HaveValues());

            appSettings.SaveSettings("sesion", "N");
            appSettings.SaveSettings("actualizarSegundos", "60");

            Assert.Equal(2, appSettings.countS());
            Assert.True(appSettings.HaveValues());
        }
    }
}
