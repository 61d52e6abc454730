using System;
using System.Windows;
using System.Windows.Controls;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Shows each main menu item's title with its sub menu items as links.
    /// </summary>
    public partial class MainMenu : UserControl
    {
        public event EventHandler<SubMenuNavigationEventArgs> Navigate;

        public MainMenu()
        {
            InitializeComponent();
        }

        public MainMenuItemCollection MainMenuItems
        {
            get { return (MainMenuItemCollection)MainMenuItemsControl.ItemsSource; }
            set { MainMenuItemsControl.ItemsSource = value; }
        }

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            // Each link's data context is its SubMenuItem.
            var subMenuItem = ((HyperlinkButton)sender).DataContext as SubMenuItem;
            if (subMenuItem != null && Navigate != null)
                Navigate(this, new SubMenuNavigationEventArgs(subMenuItem));
        }
    }
}
