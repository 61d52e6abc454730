/*
 * Turns toolbar clicks into GoBack, GoForward and Go events and runs the favorites and history
 * dialogs, leaving the actual navigation to whoever handles those events. Every way of picking an
 * address ends in OnGo, which raises Go with that address: the Go button, a favorite chosen in the
 * Favorites dialog, or an address chosen in History. The host supplies HistoryManager and
 * FavoritesManager and keeps CanGoBack, CanGoForward and CurrentUri in step with the frame. The
 * Favorites and History buttons do nothing while their manager is null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Silverlight.Navigation.Favorites;
using Silverlight.Navigation.History;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Back and forward, the address box, and the buttons that open the favorites and history dialogs.
    /// </summary>
    public partial class NavigationToolbar : UserControl
    {
        public event EventHandler GoBack;
        public event EventHandler GoForward;
        public event EventHandler<NavigationEventArgs> Go;

        /// <summary>
        /// Holds the last address the host set through CurrentUri, which can differ from what the
        /// user has since typed into the box.
        /// </summary>
        private string _currentUri;

        public NavigationToolbar()
        {
            InitializeComponent();
        }

        public HistoryManager HistoryManager { get; set; }

        public FavoritesManager FavoritesManager { get; set; }

        /// <summary>
        /// Gets or sets whether everything beyond Back and Forward is shown.
        /// </summary>
        public bool IsExpanded
        {
            get { return ExpandedPanel.Visibility == Visibility.Visible; }
            set { ExpandedPanel.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// CanGoBack and CanGoForward store nothing of their own; the button's IsEnabled is the
        /// state.
        /// </summary>
        public bool CanGoBack
        {
            get { return BackButton.IsEnabled; }
            set { BackButton.IsEnabled = value; }
        }

        public bool CanGoForward
        {
            get { return ForwardButton.IsEnabled; }
            set { ForwardButton.IsEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the address of the current page, which the address box shows and Add to Favorites adds.
        /// </summary>
        public string CurrentUri
        {
            get { return _currentUri; }
            set
            {
                _currentUri = value;
                AddressTextBox.Text = value;
            }
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            if (GoBack != null)
                GoBack(this, EventArgs.Empty);
        }

        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            if (GoForward != null)
                GoForward(this, EventArgs.Empty);
        }

        private void GoButton_Click(object sender, RoutedEventArgs e)
        {
            // Sends the text typed in the box, not CurrentUri, so Go carries an edited address.
            OnGo(AddressTextBox.Text);
        }

        private void AddToFavoritesButton_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is seeded with CurrentUri, the host's address, not with the text in the
            // address box.
            var addToFavorites = new AddToFavorites(CurrentUri);
            addToFavorites.Closed += new EventHandler(AddToFavorites_Closed);
            addToFavorites.Show();
        }

        private void AddToFavorites_Closed(object sender, EventArgs e)
        {
            // FavoriteItem stays null unless the dialog closed through Add.
            var addToFavorites = (AddToFavorites)sender;
            if (addToFavorites.FavoriteItem != null && FavoritesManager != null)
                FavoritesManager.Add(addToFavorites.FavoriteItem);
        }

        private void FavoritesButton_Click(object sender, RoutedEventArgs e)
        {
            if (FavoritesManager == null) return;
            var favorites = new Favorites(FavoritesManager);
            favorites.Closed += new EventHandler(Favorites_Closed);
            favorites.Show();
        }

        private void Favorites_Closed(object sender, EventArgs e)
        {
            var favorites = (Favorites)sender;
            // Closing Favorites without a selection leads nowhere.
            if (favorites.SelectedFavoriteItem != null)
                OnGo(favorites.SelectedFavoriteItem.Uri);
        }

        private void HistoryButton_Click(object sender, RoutedEventArgs e)
        {
            if (HistoryManager == null) return;
            var history = new History(HistoryManager);
            history.ClearHistory += new EventHandler(History_ClearHistory);
            history.Closed += new EventHandler(History_Closed);
            history.Show();
        }

        private void History_ClearHistory(object sender, EventArgs e)
        {
            // Clear only empties the list; saving keeps it empty in storage.
            HistoryManager.Save();
        }

        private void History_Closed(object sender, EventArgs e)
        {
            var history = (History)sender;
            // A null or empty selection means History was closed without picking an address.
            if (!string.IsNullOrEmpty(history.SelectedUri))
                OnGo(history.SelectedUri);
        }

        /// <summary>
        /// Raising nothing when no handler is attached lets the toolbar work without a host
        /// listening.
        /// </summary>
        private void OnGo(string uri)
        {
            if (Go != null)
                Go(this, new NavigationEventArgs(uri));
        }
    }
}
