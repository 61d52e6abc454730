using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Silverlight.Navigation.Favorites;
using Silverlight.Navigation.History;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Represents a silverlight browser.
    /// </summary>
    public partial class Browser : UserControl
    {
        #region Members

        private FavoritesManager _favoritesManager;
        private HistoryManager _historyManager;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="DisplayApplicationPath"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DisplayApplicationPathProperty =
            DependencyProperty.Register("DisplayApplicationPath", typeof(DisplayNavigationItem),
            typeof(Browser), new PropertyMetadata(DisplayNavigationItem.Always));

        /// <summary>
        /// Identifies the <see cref="DisplayMenu"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DisplayMenuProperty =
            DependencyProperty.Register("DisplayMenu", typeof(DisplayNavigationItem),
            typeof(Browser), new PropertyMetadata(DisplayNavigationItem.Always));

        /// <summary>
        /// Identifies the <see cref="DisplayNavigationToolbar"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DisplayNavigationToolbarProperty =
            DependencyProperty.Register("DisplayNavigationToolbar", typeof(DisplayNavigationItem),
            typeof(Browser), new PropertyMetadata(DisplayNavigationItem.Always));

        /// <summary>
        /// Identifies the <see cref="IsNavigationToolbarExpanded"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsNavigationToolbarExpandedProperty =
            DependencyProperty.Register("IsNavigationToolbarExpanded", typeof(bool),
            typeof(Browser), new PropertyMetadata(true));

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Browser"/> class.
        /// </summary>
        public Browser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Browser"/> class.
        /// </summary>
        /// <param name="applicationMap">
        /// An <see cref="ApplicationMap"/> that specifies the applicaiton map that the browser should use to load itself.
        /// </param>
        /// <param name="historyManager">
        /// A <see cref="HistoryManager"/> custom history manager that the browser should use to record user navigation.
        /// </param>
        /// <param name="favoritesManager">
        /// A <see cref="FavoritesManager"/> that contains the users favorites for the browser.
        /// </param>
        public Browser(ApplicationMap applicationMap, HistoryManager historyManager, FavoritesManager favoritesManager)
            : this()
        {
            // The parameterless constructor leaves all three null, so the rest of the class checks
            // each one for null before using it.
            if (applicationMap is null) throw new ArgumentNullException("applicationMap");
            if (historyManager is null) throw new ArgumentNullException("historyManager");
            if (favoritesManager is null) throw new ArgumentNullException("favoritesManager");

            // NavigationToolbar exists only after InitializeComponent, which this() has already
            // run, so the setters below can pass the managers on to it.
            ApplicationMap = applicationMap;
            HistoryManager = historyManager;
            FavoritesManager = favoritesManager;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets an <see cref="ApplicationMap" /> that specifies how the application processes navigation requests.
        /// </summary>
        public ApplicationMap ApplicationMap { get; set; }

        /// <summary>
        /// Gets or sets a <see cref="DisplayNavigationItem" /> that specifies when the ApplicationPath should be visible.
        /// </summary>
        public DisplayNavigationItem DisplayApplicationPath
        {
            get => (DisplayNavigationItem)GetValue(DisplayApplicationPathProperty);
            set => SetValue(DisplayApplicationPathProperty, value);
        }

        /// <summary>
        /// Gets or sets a <see cref="DisplayNavigationItem" /> that specifies when the Menu should be visible.
        /// </summary>
        public DisplayNavigationItem DisplayMenu
        {
            get => (DisplayNavigationItem)GetValue(DisplayMenuProperty);
            set => SetValue(DisplayMenuProperty, value);
        }

        /// <summary>
        /// Gets or sets a <see cref="DisplayNavigationItem" /> that specifies when the NavigationToolbar should be visible.
        /// </summary>
        public DisplayNavigationItem DisplayNavigationToolbar
        {
            get => (DisplayNavigationItem)GetValue(DisplayNavigationToolbarProperty);
            set => SetValue(DisplayNavigationToolbarProperty, value);
        }

        /// <summary>
        /// Gets or sets a <see cref="HistoryManager" /> that contains the users web browsing history.
        /// </summary>
        public HistoryManager HistoryManager
        {
            get => _historyManager;
            set
            {
                // The toolbar always holds the same manager instance as the browser, and Navigate
                // passes it again on every navigation.
                _historyManager = value;
                NavigationToolbar.HistoryManager = _historyManager;
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="FavoritesManager" /> that contains the users favorite web sites.
        /// </summary>
        public FavoritesManager FavoritesManager
        {
            get => _favoritesManager;
            set
            {
                _favoritesManager = value;
                NavigationToolbar.FavoritesManager = _favoritesManager;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the NavigationToolbar should be visibly expanded.
        /// </summary>
        public bool IsNavigationToolbarExpanded
        {
            get => (bool)GetValue(IsNavigationToolbarExpandedProperty);
            set => SetValue(IsNavigationToolbarExpandedProperty, value);
        }

        #endregion

        #region Event Functions

        /// <summary>
        /// The Display* and IsNavigationToolbarExpanded values are read only here, because they
        /// have no change callbacks. Changing them after Loaded has no effect until Loaded fires
        /// again, and each time it fires the managers reload and the home page is navigated again.
        /// </summary>
        private void BrowserControl_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoad();
        }

        private void MainMenu_Navigate(object sender, SubMenuNavigationEventArgs e)
        {
            if (e.SubMenu != null) Navigate(e.SubMenu.ContentUri);
        }

        private void ApplicationMapPath_NavigateToHome(object sender, HomeNavigationEventArgs e)
        {
            if (e.Home != null) Navigate(e.Home.ContentUri);
        }

        private void ApplicationMapPath_NavigateToMainMenu(object sender, MainMenuNavigationEventArgs e)
        {
            if (e.MainMenu != null)
            {
                // The sub-menu dialog does not navigate by itself; the selection is acted on only
                // in SubMenu_Closed.
                var subMenu = new SubMenu(e.MainMenu.SubMenus) { Title = e.MainMenu.Title };
                subMenu.Closed += new EventHandler(SubMenu_Closed);
                subMenu.Show();
            }
        }

        private void ApplicationMapPath_NavigateToSubMenu(object sender, SubMenuNavigationEventArgs e)
        {
            if (e.SubMenu != null)
            {
                Navigate(e.SubMenu.ContentUri);
            }
        }

        private void SubMenu_Closed(object sender, EventArgs e)
        {
            if (sender is SubMenu)
            {
                var subMenu = (SubMenu)sender;
                // DialogResult is null or false when the dialog is dismissed. In that case, and
                // when nothing was selected, nothing is navigated.
                if (subMenu.DialogResult.HasValue && subMenu.DialogResult.Value && subMenu.SelectedSubMenuItem != null)
                {
                    // The breadcrumb is shown here whatever DisplayApplicationPath says.
                    Navigate(subMenu.SelectedSubMenuItem.ContentUri);
                    ApplicationMap.NavigateTo(subMenu.SelectedSubMenuItem);
                    ApplicationMapPath.Path = ApplicationMap.Path;
                    ApplicationMapPath.Visibility = Visibility.Visible;
                    ApplicationMapPathBorder.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Back and forward use the frame's own journal and skip Navigate, so they add no history
        /// entry.
        /// </summary>
        private void NavigationToolbar_GoBack(object sender, EventArgs e)
        {
            NavigationFrame.GoBack();
        }

        private void NavigationToolbar_GoForward(object sender, EventArgs e)
        {
            NavigationFrame.GoForward();
        }

        private void NavigationToolbar_Go(object sender, NavigationEventArgs e)
        {
            // Addresses typed in the toolbar go through Navigate, so they are recorded in history
            // like menu choices.
            Navigate(e.Uri);
        }

        private void NavigationFrame_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Back and forward availability is refreshed before the map check, so it stays correct
            // even when no ApplicationMap is set.
            NavigationToolbar.CanGoBack = NavigationFrame.CanGoBack;
            NavigationToolbar.CanGoForward = NavigationFrame.CanGoForward;

            if (ApplicationMap == null) return;

            // The frame's current relative URI string is matched against the ContentUri values in
            // the map. A page that isn't in the map leaves the breadcrumb as it was.
            var menuItem = ApplicationMap.FindMenuItemByUri(NavigationFrame.CurrentSource.ToString());
            if (menuItem != null)
            {
                if (menuItem is HomeMenuItem)
                {
                    // Reaching the home item clears and hides the breadcrumb; reaching a sub-menu
                    // item rebuilds it from the map.
                    ApplicationMapPath.Visibility = Visibility.Collapsed;
                    ApplicationMapPathBorder.Visibility = Visibility.Collapsed;
                    ApplicationMapPath.Path = null;
                }
                else if (menuItem is SubMenuItem)
                {
                    ApplicationMap.NavigateTo((SubMenuItem)menuItem);
                    ApplicationMapPath.Path = ApplicationMap.Path;
                    ApplicationMapPath.Visibility = Visibility.Visible;
                    ApplicationMapPathBorder.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion

        #region Private Functions

        private void OnLoad()
        {
            // Visibility is applied first; the explicit breadcrumb hiding below then overrides
            // ConfigureApplicationPath for the start page.
            ConfigureNavigationToolbar();
            ConfigureApplicationPath();
            ConfigureMenu();
            // Both managers are loaded before the start navigation, because Navigate adds an entry
            // to the history and saves it.
            if (HistoryManager != null) HistoryManager.Load();
            if (FavoritesManager != null) FavoritesManager.Load();

            // if a home page has been specified in the favorites manager, it takes priority.
            if (FavoritesManager != null && FavoritesManager.HomePage != null && !string.IsNullOrEmpty(FavoritesManager.HomePage.Uri))
            {
                // The start page is always shown without a breadcrumb. If neither home is set, the
                // frame is left without content.
                Navigate(FavoritesManager.HomePage.Uri);
                ApplicationMapPath.Visibility = Visibility.Collapsed;
                ApplicationMapPathBorder.Visibility = Visibility.Collapsed;
                ApplicationMapPath.Path = null;
            }

            // otherwise, use the application map's home setting.
            else if (ApplicationMap != null && ApplicationMap.HomeMenuItem != null && !string.IsNullOrEmpty(ApplicationMap.HomeMenuItem.ContentUri))
            {
                Navigate(ApplicationMap.HomeMenuItem.ContentUri);
                ApplicationMapPath.Visibility = Visibility.Collapsed;
                ApplicationMapPathBorder.Visibility = Visibility.Collapsed;
                ApplicationMapPath.Path = null;
            }
        }

        private void ConfigureNavigationToolbar()
        {
            NavigationToolbar.IsExpanded = IsNavigationToolbarExpanded;
            NavigationToolbar.Visibility = GetNavigationVisiblity(DisplayNavigationToolbar);
            NavigationToolbarBorder.Visibility = GetNavigationVisiblity(DisplayNavigationToolbar);
        }

        private void ConfigureApplicationPath()
        {
            ApplicationMapPath.Visibility = GetNavigationVisiblity(DisplayApplicationPath);
            ApplicationMapPathBorder.Visibility = GetNavigationVisiblity(DisplayApplicationPath);
            if (ApplicationMap != null) ApplicationMapPath.PathSeparatorText = ApplicationMap.PathSeparatorText;
        }

        private void ConfigureMenu()
        {
            MainMenu.Visibility = GetNavigationVisiblity(DisplayMenu);
            MenuBorder.Visibility = GetNavigationVisiblity(DisplayMenu);
            if (ApplicationMap != null) MainMenu.MainMenuItems = ApplicationMap.MainMenuItems;
        }
        /// <summary>
        /// RunningOffline is true when the app runs out of the browser. For example, InBrowser
        /// gives Collapsed out of the browser and Visible inside it. A value not listed here falls
        /// back to Visible.
        /// </summary>
        private Visibility GetNavigationVisiblity(DisplayNavigationItem displayNavigationItem)
        {
            Visibility newValue = Visibility.Visible;
            switch (displayNavigationItem)
            {
                case DisplayNavigationItem.Always:
                    newValue = Visibility.Visible;
                    break;
                case DisplayNavigationItem.InBrowser:
                    newValue = Application.Current.RunningOffline ? Visibility.Collapsed : Visibility.Visible;
                    break;
                case DisplayNavigationItem.Never:
                    newValue = Visibility.Collapsed;
                    break;
                case DisplayNavigationItem.OutOfBrowser:
                    newValue = Application.Current.RunningOffline ? Visibility.Visible : Visibility.Collapsed;
                    break;
            }
            return newValue;
        }

        private void Navigate(string uri)
        {
            // uri must be a relative URI string. A null or absolute string makes the Uri
            // constructor throw before anything is recorded.
            NavigationFrame.Navigate(new Uri(uri, UriKind.Relative));
            if (HistoryManager != null)
            {
                // The entry is recorded when navigation is requested, not when Navigated confirms
                // it, and it is saved on every call.
                HistoryManager.Add(uri, DateTime.Now);
                HistoryManager.Save();
            }
            NavigationToolbar.HistoryManager = HistoryManager;
            NavigationToolbar.CurrentUri = uri;
        }
        #endregion
    }
}
