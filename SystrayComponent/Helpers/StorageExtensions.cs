/*
 * Appends timestamped JSON-serialized values to per-key files in a "Logs" folder under the user
 * profile, and reads the latest value back. SaveAsync and ReadAsync share one static lock, taken
 * with a one-second timeout: if it is not acquired, a save is dropped silently and a read returns
 * default(T). WriteLog is a fire-and-forget wrapper around SaveAsync. ReadAsync pulls the JSON
 * from the last timestamped line and deserializes it through Json.ToObjectAsync. If the read fails
 * for key "NavigationSwitch", it stores and returns true.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using UWP_Refactor.Helpers;

namespace SystrayComponent.Helpers
{
    public static class StorageExtensions
    {
        private const string FileExtension = ".json";

        /// <summary>
        /// Because this is async void, callers cannot await it, so a ReadAsync that follows right
        /// after may run before the line is written.
        /// </summary>
        public static async void WriteLog<T>(string key,T Value)
        {     
            await SaveAsync(key, Value);
        }

        public static async Task SaveAsync<T>(string key,T Value)
        {
            // The trailing separator lets key and extension be appended directly, so key "Mode"
            // maps to <profile>\Logs\Mode.json.
            var m_logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Logs") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(m_logFolder))
            {
                Directory.CreateDirectory(m_logFolder);
            }
            // SaveAsync contains no await, so it runs synchronously while holding the lock and
            // releases it in the finally block.
            if (Monitor.TryEnter(_SettingLock, 1000))
            {
                try
                {
                    // AppendText creates a missing file and keeps earlier entries, so the file
                    // grows with every save.
                    using (StreamWriter sw = File.AppendText(m_logFolder + key + FileExtension))
                    {
                        // Produces a line such as "<local time> - true " with a trailing space,
                        // which ReadAsync's TrimEnd later removes.
                        sw.WriteLine("{0} - {1} ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), JsonConvert.SerializeObject(Value));
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    Monitor.Exit(_SettingLock);
                }
            }
        }

        public static async Task<T> ReadAsync<T>(string key)
        {
            var m_logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Logs") + Path.DirectorySeparatorChar;
            // Unlike SaveAsync, this does not create the folder, so a missing folder or file
            // throws into the catch below.
            if (Monitor.TryEnter(_SettingLock, 1000))
            {
                var value = default(T);
                try
                {
                    var text = File.ReadAllText(m_logFolder + key + FileExtension);
                    // SaveAsync appends "yyyy-MM-dd HH:mm:ss - <json>" lines: the last one holds the value
                    var saved = Regex.Match(text.TrimEnd(), @"(?:^|\n)\d{4}-\d\d-\d\d \d\d.\d\d.\d\d - ([^\n]*)$");
                    // If no timestamped line matches, the whole file text is treated as JSON.
                    if (saved.Success)
                    {
                        text = saved.Groups[1].Value;
                    }
                    if (text != null)
                    {
                        value = await Json.ToObjectAsync<T>(text);
                    }

                }
                catch (Exception)
                {
                    // For this key only, a failed read writes true to the file so the next read
                    // finds a value, and true is returned; other keys get default(T).
                    if (key == "NavigationSwitch")   
                    {
                        await SaveAsync("NavigationSwitch", true);
                        var text = "true";
                        value = await Json.ToObjectAsync<T>(text);
                    }
                   
                }
                finally
                {
                    Monitor.Exit(_SettingLock);
                }             
                return value;
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// One lock covers every key, so saves and reads of different files also wait on each
        /// other.
        /// </summary>
        private static readonly object _SettingLock = new object();
    }
}
