/*
 * Loads the XML map named by the first argument and prints its home, main and sub menu items. Each
 * further argument is treated as a visited content URI: it is looked up in the map, a sub menu
 * item updates and prints the path, and the visit is added to history and saved at once. With at
 * least one URI, the last one becomes a favorite and the first the home page. The favorites are
 * then read back through a fresh manager to show what was stored.
 */
using System;
using System.Linq;
using Silverlight.Navigation.Favorites;
using Silverlight.Navigation.History;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Example
{
    /// <summary>
    /// Uses the map, history and favourites as the Browser does:
    /// dotnet run --project example -- MAP.xml [CONTENT-URI...]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ApplicationMap map = new XmlApplicationMap(args[0]);
            Console.WriteLine("Home: " + map.HomeMenuItem.Title + " (" + map.HomeMenuItem.ContentUri + ")");
            foreach (MainMenuItem mainMenuItem in map.MainMenuItems)
            {
                Console.WriteLine("  " + mainMenuItem.Title);
                foreach (SubMenuItem subMenuItem in mainMenuItem.SubMenus)
                    Console.WriteLine("    " + subMenuItem.Title + " (" + subMenuItem.ContentUri + ")");
            }

            HistoryManager history = new IsolatedStorageHistoryManager("Example.History");
            history.Load();
            foreach (string uri in args.Skip(1))
            {
                MenuItem menuItem = map.FindMenuItemByUri(uri);
                Console.WriteLine(uri + ": " + (menuItem == null ? "not in the map" : menuItem.GetType().Name + " " + menuItem.Title));
                // Only sub menu items get a path, because NavigateTo takes a SubMenuItem; home and
                // unknown URIs only print their lookup result.
                if (menuItem is SubMenuItem)
                {
                    map.NavigateTo((SubMenuItem)menuItem);
                    Console.WriteLine("  path: " + string.Join(map.PathSeparatorText, map.Path.Select(item => item.Title)));
                }
                history.Add(uri, DateTime.Now);
                history.Save();
            }

            if (args.Length > 1)
            {
                FavoritesManager favorites = new IsolatedStorageFavoritesManager("Example.Favorites");
                favorites.Load();
                // Add takes a name and a URI, and here both are the URI itself.
                favorites.Add(args[args.Length - 1], args[args.Length - 1]);
                favorites.HomePage = new FavoriteItem { Name = args[1], Uri = args[1] };
            }

            Console.WriteLine("History, today:");
            foreach (HistoryItem historyItem in history.HistoryItems.Today())
                Console.WriteLine("  " + historyItem.Timestamp.ToString("HH:mm:ss.fff") + " " + historyItem.Uri);

            // A second manager under the same key shows what Load reads back, not what the first
            // manager holds in memory.
            FavoritesManager loaded = new IsolatedStorageFavoritesManager("Example.Favorites");
            loaded.Load();
            Console.WriteLine("Favorites:");
            foreach (FavoriteItem favoriteItem in loaded.FavoriteItems)
                Console.WriteLine("  " + favoriteItem.Name + " (" + favoriteItem.Uri + ")");
            Console.WriteLine("Home page: " + (loaded.HomePage == null ? "none" : loaded.HomePage.Uri));
        }
    }
}
