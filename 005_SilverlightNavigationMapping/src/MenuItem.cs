namespace Silverlight.Navigation.Mapping
{
    /// <summary>
    /// Represents an abstract menu item in an application map.
    /// </summary>
    public abstract class MenuItem
    {
        /// <summary>
        /// The setters accept any string without checks. When XmlApplicationMap finds no matching
        /// attribute, it assigns an empty string, so these properties hold "" rather than null
        /// after loading.
        /// </summary>
        private string description;
        private string imageUri;
        private string title;

        /// <summary>
        /// Gets or sets the description for the menu item.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Gets or sets the image URI for the menu item.
        /// </summary>
        public string ImageUri
        {
            get
            {
                return this.imageUri;
            }

            set
            {
                this.imageUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the title of the menu item.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }
    }
}
