namespace Silverlight.Navigation.Mapping
{
    /// <summary>
    /// Represents a main menu item in an application map.
    /// </summary>
    public class MainMenuItem : MenuItem
    {
        private SubMenuItemCollection subMenus = new SubMenuItemCollection();

        /// <summary>
        /// Gets the sub menu items of the main menu item; never null.
        /// </summary>
        public SubMenuItemCollection SubMenus
        {
            get
            {
                return this.subMenus;
            }
        }
    }
}
