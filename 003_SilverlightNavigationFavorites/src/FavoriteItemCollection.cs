/*
 * Holds favorite items in a list that raises change notifications.
 */
using System.Collections.ObjectModel;

namespace Silverlight.Navigation.Favorites
{
    public class FavoriteItemCollection : ObservableCollection<FavoriteItem>
    {
    }
}
