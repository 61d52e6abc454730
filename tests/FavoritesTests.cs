/*
 * Tests the favorites manager. Added and removed favorites must be read back by a new manager
 * under the same key but not under another key, and a null or empty key must be refused. HomePage
 * must read back under its key. Each check builds fresh managers, so it covers only what was
 * stored, not state held in memory.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using Silverlight.Navigation.Favorites;
using Xunit;

// The settings store is one per process, so the tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Silverlight.Navigation.Tests
{
    public class FavoritesTests
    {
        [Fact]
        public void AddedAndRemovedFavoritesAreSavedAndLoadedBackUnderTheKey()
        {
            FavoritesManager favorites = new IsolatedStorageFavoritesManager("Favorites.Saved");
            favorites.Load();
            favorites.Add("Prices", "/ContentPage.xaml?page=prices");
            FavoriteItem contact = new FavoriteItem { Name = "Contact", Uri = "/ContentPage.xaml?page=contact" };
            favorites.Add(contact);
            favorites.Add("Home", "/ContentPage.xaml");
            // First() is Prices, the earliest added, so Contact and Home remain.
            favorites.Remove(favorites.FavoriteItems.First());

            FavoritesManager loaded = new IsolatedStorageFavoritesManager("Favorites.Saved");
            loaded.Load();
            Assert.Equal(new[] { "Contact", "Home" }, loaded.FavoriteItems.Select(f => f.Name));
            // The test expects the loaded list to hold the very instance that was added.
            Assert.Same(contact, loaded.FavoriteItems[0]);

            FavoritesManager other = new IsolatedStorageFavoritesManager("Favorites.Other");
            other.Load();
            Assert.Empty(other.FavoriteItems);
        }

        [Fact]
        public void NullOrEmptyKeyIsRefused()
        {
            Assert.Throws<ArgumentNullException>(() => new IsolatedStorageFavoritesManager(""));
            Assert.Throws<ArgumentNullException>(() => new IsolatedStorageFavoritesManager(null));
        }

        [Fact]
        public void HomePageReadsBackUnderTheKeyAndIsNullWhenNoneOrAnotherTypeIsStored()
        {
            FavoritesManager favorites = new IsolatedStorageFavoritesManager("Favorites.Home");
            Assert.Null(favorites.HomePage);

            favorites.HomePage = new FavoriteItem { Name = "Prices", Uri = "/ContentPage.xaml?page=prices" };
            Assert.Equal("/ContentPage.xaml?page=prices", new IsolatedStorageFavoritesManager("Favorites.Home").HomePage.Uri);
            Assert.Null(new IsolatedStorageFavoritesManager("Favorites.Home.Other").HomePage);

            // The test expects HomePage to be null once a string, not a FavoriteItem, is stored
            // under the key the manager uses for it.
            IsolatedStorageSettings.ApplicationSettings["Favorites.Home.HomePage"] = "/ContentPage.xaml";
            Assert.Null(favorites.HomePage);
        }
    }
}
