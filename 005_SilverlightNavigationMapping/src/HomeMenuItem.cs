namespace Silverlight.Navigation.Mapping
{
    /// <summary>
    /// Represents the home menu item of an application map.
    /// </summary>
    public class HomeMenuItem : MenuItem
    {
        private string contentUri;

        /// <summary>
        /// Gets or sets the URI of the content shown for the home item.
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
    }
}
