/*
 * Tests StorageExtensions' JSON files in the Logs folder of the user's profile. Each test uses a
 * unique key so its file cannot clash with real logs. The constructor and Dispose save and restore
 * NavigationSwitch.json, which the read test deletes and rewrites. WriteLog and SaveAsync should
 * append a line holding a timestamp, a dash and the value's JSON. ReadAsync should parse the file
 * back, or fall back when it is missing.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SystrayComponent.Helpers;
using Xunit;

namespace SystrayComponent.Tests
{
    public class StorageExtensionsTests : IDisposable
    {
        private static readonly string Logs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Logs");
        /// <summary>
        /// The N format gives 32 hex digits with no dashes, which makes a plain file name.
        /// </summary>
        private readonly string key = "SystrayComponent.Tests." + Guid.NewGuid().ToString("N");
        private readonly string navigationSwitch = Path.Combine(Logs, "NavigationSwitch.json");
        private readonly string navigationSwitchSaved;

        public StorageExtensionsTests()
        {
            // Null records that the file did not exist, so Dispose deletes it instead of restoring
            // it.
            navigationSwitchSaved = File.Exists(navigationSwitch) ? File.ReadAllText(navigationSwitch) : null;
        }

        private string LogFile => Path.Combine(Logs, key + ".json");

        public void Dispose()
        {
            File.Delete(LogFile);
            if (navigationSwitchSaved == null)
                File.Delete(navigationSwitch);
            else
                File.WriteAllText(navigationSwitch, navigationSwitchSaved);
        }

        [Fact]
        public async Task WriteLogAndSaveAsync_EachAppendATimedJsonLineToTheKeysFile()
        {
            StorageExtensions.WriteLog(key, new { act_id = "2" });
            await StorageExtensions.SaveAsync(key, true);

            string[] lines = File.ReadAllLines(LogFile);
            Assert.Equal(2, lines.Length);
            // Each line ends with a space after the JSON, and the anonymous object serializes as
            // its single property.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d - \{""act_id"":""2""\} $", lines[0]);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d - true $", lines[1]);
        }

        [Fact]
        public async Task ReadAsync_ReadsAJsonFileAndFallsBackWhenItIsMissing()
        {
            // A missing file read as string gives null.
            Assert.Null(await StorageExtensions.ReadAsync<string>(key));

            Directory.CreateDirectory(Logs);
            File.WriteAllText(LogFile, "{\"OperatingMode\":\"2\",\"GPU_WhisperModeSupport\":true}");
            MyRamFan1p5 fan = await StorageExtensions.ReadAsync<MyRamFan1p5>(key);
            Assert.Equal("2", fan.OperatingMode);
            Assert.True(fan.GPU_WhisperModeSupport);

            File.Delete(navigationSwitch);
            // With NavigationSwitch.json gone, reading it gives true and creates the file.
            Assert.True(await StorageExtensions.ReadAsync<bool>("NavigationSwitch"));
            Assert.True(File.Exists(navigationSwitch));

            // A key kept through SaveAsync reads back its latest value, and reading adds no line
            await StorageExtensions.SaveAsync("NavigationSwitch", false);
            Assert.False(await StorageExtensions.ReadAsync<bool>("NavigationSwitch"));
            // The two lines are the one written when the missing file was recreated and the one
            // from SaveAsync.
            Assert.Equal(2, File.ReadAllLines(navigationSwitch).Length);
        }
    }
}
