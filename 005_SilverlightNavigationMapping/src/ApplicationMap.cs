namespace Silverlight.Navigation.Mapping
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents an abstract application map: its home, its main menu items and the
    /// path from home to the item last navigated to.
    /// </summary>
    public abstract class ApplicationMap
    {
        private List<MenuItem> path;

        /// <summary>
        /// Gets or sets the Home menu item.
        /// </summary>
        public abstract HomeMenuItem HomeMenuItem { get; protected set; }

        /// <summary>
        /// Gets or sets the main menu items.
        /// </summary>
        public abstract MainMenuItemCollection MainMenuItems { get; protected set; }

        /// <summary>
        /// Gets or sets the path separator image URI.
        /// </summary>
        public abstract string PathSeparatorImageUri { get; protected set; }

        /// <summary>
        /// Gets or sets the path separator text.
        /// </summary>
        public abstract string PathSeparatorText { get; protected set; }

        /// <summary>
        /// Gets the menu items from home to the sub menu item last navigated to.
        /// </summary>
        public List<MenuItem> Path
        {
            get
            {
                return this.path;
            }

            protected set
            {
                this.path = value;
            }
        }

        /// <summary>
        /// Finds the home item or the sub menu item whose content URI is the given URI.
        /// </summary>
        /// <returns>The menu item, or null when no item has that content URI.</returns>
        public MenuItem FindMenuItemByUri(string uri)
        {
            if (this.HomeMenuItem.ContentUri == uri)
            {
                return this.HomeMenuItem;
            }

            foreach (MainMenuItem mainMenuItem in this.MainMenuItems)
            {
                foreach (SubMenuItem subMenuItem in mainMenuItem.SubMenus)
                {
                    if (subMenuItem.ContentUri == uri)
                    {
                        return subMenuItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the path to home, the sub menu item's main menu item and the sub menu item.
        /// </summary>
        public void NavigateTo(SubMenuItem subMenuItem)
        {
            this.Path = new List<MenuItem> { this.HomeMenuItem, subMenuItem.Parent, subMenuItem };
        }
    }
}
