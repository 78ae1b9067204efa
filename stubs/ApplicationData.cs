// Stand-in for Windows.Storage's local app settings (a UWP API that Mono does not have).
// It holds only what AppSettings calls: ApplicationData.Current.LocalSettings.Values, a
// string-keyed map kept in a JSON file of the running program's own under the user's
// local application-data folder, read at first use and written on each change.
// As on Windows, assigning null to a key removes the key.
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Windows.Storage
{
    public sealed class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer(SettingsFile());

        private static string SettingsFile()
        {
            string program = Assembly.GetEntryAssembly()?.GetName().Name ?? AppDomain.CurrentDomain.FriendlyName;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), program, "LocalSettings.json");
        }
    }

    public sealed class ApplicationDataContainer
    {
        internal ApplicationDataContainer(string file)
        {
            Values = new ApplicationDataContainerSettings(file);
        }

        public ApplicationDataContainerSettings Values { get; }
    }

    public sealed class ApplicationDataContainerSettings : IEnumerable<KeyValuePair<string, object>>
    {
        private static readonly JsonSerializerSettings Format = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
        private readonly string file;
        private readonly Dictionary<string, object> values;

        internal ApplicationDataContainerSettings(string file)
        {
            this.file = file;
            // After a restart, values come back as JSON parses them, so a stored int reads back as
            // a long, unlike Windows, which keeps each value's type.
            values = File.Exists(file)
                ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file), Format)
                : new Dictionary<string, object>();
        }

        public bool ContainsKey(string key)
        {
            lock (values)
            {
                return values.ContainsKey(key);
            }
        }

        public object this[string key]
        {
            get
            {
                lock (values)
                {
                    return values.TryGetValue(key, out object value) ? value : null;
                }
            }
            set
            {
                lock (values)
                {
                    if (value == null)
                        values.Remove(key);
                    else
                        values[key] = value;
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, JsonConvert.SerializeObject(values, Format));
                }
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            lock (values)
            {
                return new List<KeyValuePair<string, object>>(values).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
