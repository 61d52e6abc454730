namespace Silverlight.Navigation.Mapping
{
    /// <summary>
    /// Represents a sub menu item of a main menu item in an application map.
    /// </summary>
    public class SubMenuItem : MenuItem
    {
        private string contentUri;
        private MainMenuItem parent;

        /// <summary>
        /// Gets or sets the URI of the content shown for the sub menu item.
        /// </summary>
        public string ContentUri
        {
            get
            {
                return this.contentUri;
            }

            set
            {
                this.contentUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the main menu item that holds this sub menu item.
        /// </summary>
        public MainMenuItem Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                this.parent = value;
            }
        }
    }
}
