/*
 * Renders a breadcrumb of menu items as hyperlinks and turns a click on one into a typed
 * navigation event. Setting Path rebuilds the children of LayoutRoot from scratch. Each link
 * carries its menu item as DataContext, and the click handler reads it back to choose which of the
 * three events to raise. PathSeparatorText is read while Path is being set, so it must be assigned
 * first to take effect.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// The breadcrumb: one link per item of the application map's path, separated by PathSeparatorText.
    /// </summary>
    public partial class ApplicationMapPath : UserControl
    {
        public event EventHandler<HomeNavigationEventArgs> NavigateToHome;
        public event EventHandler<MainMenuNavigationEventArgs> NavigateToMainMenu;
        public event EventHandler<SubMenuNavigationEventArgs> NavigateToSubMenu;

        private List<MenuItem> _path;

        public ApplicationMapPath()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the text shown between two links.
        /// </summary>
        public string PathSeparatorText { get; set; }

        /// <summary>
        /// Gets or sets the path to show; null clears it.
        /// </summary>
        public List<MenuItem> Path
        {
            get { return _path; }
            set
            {
                _path = value;
                // Clearing first means a second assignment replaces the old links rather than
                // appending to them, and a null path leaves the bar empty.
                LayoutRoot.Children.Clear();
                if (_path == null) return;
                foreach (MenuItem menuItem in _path)
                {
                    // A separator goes before every link but the first, so three items give link,
                    // separator, link, separator, link.
                    if (LayoutRoot.Children.Count > 0)
                        LayoutRoot.Children.Add(new TextBlock { Text = PathSeparatorText });
                    var hyperlinkButton = new HyperlinkButton { Content = menuItem.Title, DataContext = menuItem };
                    hyperlinkButton.Click += new RoutedEventHandler(HyperlinkButton_Click);
                    LayoutRoot.Children.Add(hyperlinkButton);
                }
            }
        }

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            object menuItem = ((HyperlinkButton)sender).DataContext;
            // If the item is none of the three types, or the matching event has no handler, the
            // click does nothing.
            if (menuItem is HomeMenuItem && NavigateToHome != null)
                NavigateToHome(this, new HomeNavigationEventArgs((HomeMenuItem)menuItem));
            else if (menuItem is MainMenuItem && NavigateToMainMenu != null)
                NavigateToMainMenu(this, new MainMenuNavigationEventArgs((MainMenuItem)menuItem));
            else if (menuItem is SubMenuItem && NavigateToSubMenu != null)
                NavigateToSubMenu(this, new SubMenuNavigationEventArgs((SubMenuItem)menuItem));
        }
    }
}
