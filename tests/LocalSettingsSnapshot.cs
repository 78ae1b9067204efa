/*
 * Keeps tests that share the local settings store apart. The constructor copies every stored pair
 * and empties the store. Dispose empties it again and writes the copy back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Storage;
using Xunit;

namespace SystrayComponent.Tests
{
    [CollectionDefinition("LocalSettings")]
    public class LocalSettingsCollection
    {
    }

    /*
     * Each test starts from an empty store and leaves it as it found it
     */
    public abstract class LocalSettingsSnapshot : IDisposable
    {
        private readonly List<KeyValuePair<string, object>> saved;

        protected LocalSettingsSnapshot()
        {
            saved = Values.ToList();
            Clear();
        }

        protected static ApplicationDataContainerSettings Values => ApplicationData.Current.LocalSettings.Values;

        public void Dispose()
        {
            Clear();
            foreach (var setting in saved)
                Values[setting.Key] = setting.Value;
        }

        private static void Clear()
        {
            // Assigning null removes the key. The pairs are listed first so the store is not
            // changed while it is being walked.
            foreach (var setting in Values.ToList())
                Values[setting.Key] = null;
        }
    }
}
