/*
 * Wraps the app's local settings container, a per-app key/value store that persists between runs,
 * with a typed reader, a string reader and a writer, each logging to the debug output.
 * ShowTimeSheetSetting reads a bool that defaults to true. On set, it saves first and then raises
 * PropertyChanged, so listeners read the new value. Every instance binds to the same store, so a
 * value saved through one instance is visible to all others.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Windows.Storage;

namespace SystrayComponent
{
    internal class AppSettings : INotifyPropertyChanged
    {
        public bool ShowTimeSheetSetting
        {
            // T is bool here, so this binds to the generic reader, whose cast throws if the stored
            // value is not a bool.
            get => ReadSettings("ShowTimeSheetSetting", true);
            set
            {
                SaveSettings("ShowTimeSheetSetting", value);
                NotifyPropertyChanged("ShowTimeSheetSetting");
            }
        }

        public ApplicationDataContainer LocalSettings { get; set; }

        public AppSettings()
        {
            System.Diagnostics.Debug.WriteLine("||| APP SETTINGS ||| -> Created App Settings: ");
            LocalSettings = ApplicationData.Current.LocalSettings;
        }

        /*
         * Put the key, value into the settings (overwrite, if already there)
         */
        public void SaveSettings(string key, Object value)
        {
            System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> SaveSettings: " + key + " -> " + value);
            LocalSettings.Values[key] = value;
        }

        /*
         * Read the value for this key, or default (null, if not specified)
         */
        T ReadSettings<T>(string key, T defaultValue = default(T))
        {
            // A present key is returned through an unboxing cast, which throws
            // InvalidCastException when the stored type differs from T; an absent key yields
            // defaultValue.
            if (LocalSettings.Values.ContainsKey(key))
                return (T) LocalSettings.Values[key];

            else if(defaultValue != null )
                return defaultValue;
            else
                return default(T);
            
        }
        /*
         * Read the value for this key, or default (null, if not specified)
         */
        public string ReadSettings(string key, string defaultValue = null)
        {
            if (LocalSettings.Values.ContainsKey(key))
            {
                System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> ReadSettings: " + key + " Contiene el valor: " + LocalSettings.Values[key]?.ToString());
                // `as string` yields null when the stored value is not a string, so a key holding
                // a bool reads as null here.
                return LocalSettings.Values[key] as string;
            }
            else if(defaultValue != null)
            {
                System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> ReadSettings: (Not NULL)" + key + " Dvalue: " + defaultValue);
                return defaultValue;
            }
            else if (defaultValue == null)
            {
                System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> ReadSettings: default (NULL)");
                return null;
            }
            else
                return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] String propName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        internal int countS()
        {
            // Counts the stored keys of every value type.
            int total = LocalSettings.Values.Count();
            System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> countS: " + total);
            return total;
        }

        internal void debugS()
        {
            System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> debugS: ");
            foreach(var setting in LocalSettings.Values)
            {
                System.Diagnostics.Debug.WriteLine(setting.Key + ": " + setting.Value?.ToString());
            }
            
           
        }

        internal void removeS(string v)
        {
            System.Diagnostics.Debug.WriteLine("||| SYS APP SETTINGS ||| -> removeS: "+v);
            // Only string values are cleared, by storing null under the key; missing keys and
            // non-string values are left unchanged.
            if (LocalSettings.Values.ContainsKey(v) && LocalSettings.Values[v] is string)
            {
                LocalSettings.Values[v] = null;
            }
        }

        internal bool HaveValues()
        {
            bool existVal = false;
            // True when the store holds any key at all, not necessarily the key a caller reads
            // next.
            if (LocalSettings.Values.Count() > 0)
                existVal = true;
            return existVal;
        }
    }
}
