/*
 * A dialog that asks the user to name a URI and hands back a FavoriteItem when confirmed. The URI
 * constructor shows the URI read-only and pre-fills the editable name with it. Add builds
 * FavoriteItem from both fields and closes with DialogResult true. Cancel closes with false and
 * leaves FavoriteItem as it was.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Silverlight.Navigation.Favorites;

namespace Silverlight.Navigation.Controls
{
    public partial class AddToFavorites : ChildWindow
    {
        public AddToFavorites()
        {
            InitializeComponent();
        }

        public AddToFavorites(string uri) : this()
        {
            UriValueTextBlock.Text = uri;
            NameTextBox.Text = uri;
        }

        /// <summary>
        /// Gets or sets the favorite item
        /// </summary>
        public FavoriteItem FavoriteItem { get; set; }

        private void NameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A name of only spaces still counts as non-empty and keeps Add enabled.
            AddButton.IsEnabled = !string.IsNullOrEmpty(NameTextBox.Text);
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // The caller reads this after the dialog closes with a true result.
            this.FavoriteItem = new FavoriteItem 
            { 
                Name = NameTextBox.Text,
                Uri = UriValueTextBlock.Text 
            };
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
