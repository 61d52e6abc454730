/*
 * Keeps favorites in memory and leaves storage to subclasses, which implement Load, Save and
 * HomePage; each Add or Remove changes the list and then calls Save at once.
 */
namespace Silverlight.Navigation.Favorites
{
    public abstract class FavoritesManager
    {
        private FavoriteItemCollection _favoriteItems = null;
        public FavoriteItemCollection FavoriteItems
        {
            get
            {
                // Created on first read; setting the property to null makes the next read create a
                // fresh empty list.
                if (_favoriteItems == null)
                    _favoriteItems = new FavoriteItemCollection();
                return _favoriteItems;
            }
            set { _favoriteItems = value; }
        }

        public abstract FavoriteItem HomePage { get; set; }

        public abstract void Load();
        public abstract void Save();

        public void Add(string name, string uri)
        {
            FavoriteItem favoriteItem = new FavoriteItem();
            favoriteItem.Name = name;
            favoriteItem.Uri = uri;
            Add(favoriteItem);
        }
        public void Add(FavoriteItem favoriteItem)
        {
            FavoriteItems.Add(favoriteItem);
            Save();
        }
        public void Remove(FavoriteItem favoriteItem)
        {
            FavoriteItems.Remove(favoriteItem);
            // Save runs even when the item was not in the list.
            Save();
        }
    }
}
