using System;
using System.IO.IsolatedStorage;

namespace Silverlight.Navigation.History
{
    /// <summary>
    /// Provides managment of history items via isolated storage.
    /// </summary>
    public class IsolatedStorageHistoryManager : HistoryManager
    {
        private string key;

        /// <summary>
        /// Create a new instance of <see cref="IsolatedStorageHistoryManager"/> with specified key.
        /// </summary>
        public IsolatedStorageHistoryManager(string key)
        {
            // Both null and empty keys are rejected, since either would fail as a settings key.
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");
                
            Key = key;
        }
        
        /// <summary>
        /// Gets or sets the key for the IsolatedStorage Application's setting.
        /// </summary>
        public string Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }
        
        /// <summary>
        /// When overriden in a derived class, retrieves saved history items from the underlying storage.
        /// </summary>
        protected override void OnLoad()
        {
            // A key with no saved entry yields a new, empty collection rather than an error. An
            // entry under this key that is not a HistoryItemCollection makes the cast throw.
            if (IsolatedStorageSettings.ApplicationSettings.Contains(this.Key))
                this.HistoryItems = (HistoryItemCollection)IsolatedStorageSettings.ApplicationSettings[this.Key];
            else
                this.HistoryItems = new HistoryItemCollection();
        }

        /// <summary>
        /// When overriden in a derived class, saves the history items in the underlying storage.
        /// </summary>
        public override void Save()
        {
            // This adds or overwrites the entry in memory; the settings store writes it out when
            // its own Save runs or the application exits.
            IsolatedStorageSettings.ApplicationSettings[this.Key] = this.HistoryItems;
        }
    }
}
