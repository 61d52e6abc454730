/*
 * A dialog that lists the favorites held by a FavoritesManager and lets the user open one or
 * delete entries. The list box binds straight to the manager's FavoriteItems collection. Each
 * row's buttons carry their FavoriteItem as DataContext. A hyperlink click records that item in
 * SelectedFavoriteItem and closes with DialogResult true. A delete click removes the item through
 * the manager and keeps the dialog open.
 */
using System.Windows;
using System.Windows.Controls;
using Silverlight.Navigation.Favorites;

namespace Silverlight.Navigation.Controls
{
    public partial class Favorites : ChildWindow
    {
        /// <summary>
        /// This is assigned only by the constructor that takes a manager; the parameterless
        /// constructor leaves it unassigned.
        /// </summary>
        private FavoritesManager _favoritesManager;

        public Favorites()
        {
            InitializeComponent();
        }

        public Favorites(FavoritesManager favoritesManager)
            : this()
        {
            _favoritesManager = favoritesManager;
            FavoritesListBox.ItemsSource = favoritesManager.FavoriteItems;
        }

        /// <summary>
        /// Gets or sets the selected favorite item
        /// </summary>
        public FavoriteItem SelectedFavoriteItem { get; set; }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender != null && sender is HyperlinkButton)
            {
                HyperlinkButton hyperlinkButton = (HyperlinkButton)sender;

                // Clicks on rows whose DataContext is not a FavoriteItem are ignored, and the
                // dialog stays open.
                if (hyperlinkButton.DataContext != null && hyperlinkButton.DataContext is FavoriteItem)
                {
                    SelectedFavoriteItem = (FavoriteItem)hyperlinkButton.DataContext;
                    // Setting DialogResult closes the ChildWindow, so the caller reads
                    // SelectedFavoriteItem only after a true result.
                    this.DialogResult = true;
                }
            }
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender != null && sender is Button)
            {
                Button button = (Button)sender;

                if (button.DataContext != null && button.DataContext is FavoriteItem)
                {
                    // The item is removed from the manager's collection, the same one the list box
                    // shows.
                    _favoritesManager.Remove((FavoriteItem)button.DataContext);
                }
            }
        }
    }
}
