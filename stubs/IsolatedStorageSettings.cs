// Stand-in for Silverlight's System.IO.IsolatedStorage.IsolatedStorageSettings, which no machine here has.
// It keeps the values in memory, one store per process, with only the members that the managers call.
using System.Collections.Generic;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private static readonly IsolatedStorageSettings applicationSettings = new IsolatedStorageSettings();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private IsolatedStorageSettings()
        {
        }

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return applicationSettings; }
        }

        public object this[string key]
        {
            get { return this.values[key]; }
            set { this.values[key] = value; }
        }

        public bool Contains(string key)
        {
            return this.values.ContainsKey(key);
        }
    }
}
