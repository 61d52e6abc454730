using System;
using System.Linq;
using System.IO.IsolatedStorage;

namespace Silverlight.Navigation.Favorites
{
    /// <summary>
    /// Provides favorites management that relies on IsolatedStorage as a persistence mechanism.
    /// </summary>
    public class IsolatedStorageFavoritesManager : FavoritesManager
    {

        /// <summary>
        /// Initializes a new instance of the IsolatedStorageFavoritesManager class.
        /// </summary>
        /// <param name="key">The key under which the favorites should be stored in IsolatedStorage. Must be a valid non-null or empty string.</param>
        public IsolatedStorageFavoritesManager(string key)
        {
            // An empty key is rejected with ArgumentNullException too, because the key names the
            // list entry and prefixes the home page entry.
            if (string.IsNullOrEmpty(key)) throw new ArgumentNullException("key");
            this.Key = key;
        }


        /// <summary>
        /// Gets or sets the favorite that serves as the user's home page.
        /// </summary>
        public override FavoriteItem HomePage
        {
            get
            {
                // A missing entry, a null entry or an entry of another type all read back as null,
                // so callers never see an exception here.
                if (IsolatedStorageSettings.ApplicationSettings.Contains(this.Key + ".HomePage"))
                {
                    if (IsolatedStorageSettings.ApplicationSettings[this.Key + ".HomePage"] != null &&
                        IsolatedStorageSettings.ApplicationSettings[this.Key + ".HomePage"] is FavoriteItem)
                    {
                        return (FavoriteItem)IsolatedStorageSettings.ApplicationSettings[this.Key + ".HomePage"];
                    }
                }
                return null;
            }
            set
            {
                IsolatedStorageSettings.ApplicationSettings[this.Key + ".HomePage"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the key under which the favorites should be stored in IsolatedStorage.
        /// Set a different key for each region in which your application is deployed.
        /// </summary>
        public string Key { get; set; }


        /// <summary>
        /// Reads the favorites from IsolatedStorage.
        /// </summary>
        public override void Load()
        {
            // A missing key yields an empty collection. An entry of another type makes the cast
            // throw.
            if (IsolatedStorageSettings.ApplicationSettings.Contains(this.Key))
                this.FavoriteItems = (FavoriteItemCollection)IsolatedStorageSettings.ApplicationSettings[this.Key];
            else
                this.FavoriteItems = new FavoriteItemCollection();
        }

        /// <summary>
        /// Stores the favorites in IsolatedStorage.
        /// </summary>
        public override void Save()
        {
            // The list goes under Key alone, and the home page goes under Key plus ".HomePage".
            IsolatedStorageSettings.ApplicationSettings[this.Key] = this.FavoriteItems;
        }
    }
}
