/*
 * Loads a navigation map from an XML file and exposes it through the overridden ApplicationMap
 * properties. The root element's attributes give the home item and the path separator settings.
 * Each direct child of the root becomes a main menu item, and each of that child's own children
 * becomes a sub menu item linked back to it. Every attribute read goes through one helper that
 * returns an empty string when the attribute is absent, so the built items never hold null strings
 * from the XML. The map is read once, in the constructor.
 */
namespace Silverlight.Navigation.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Represents an Xml-based representation of an application site map.
    /// </summary>
    public class XmlApplicationMap : ApplicationMap
    {
        /// <summary>
        /// Path of the XML map; LoadMap reads it only during construction.
        /// </summary>
        private string filePath;
        private HomeMenuItem homeMenuItem;
        private MainMenuItemCollection mainMenuItems;
        private string pathSeparatorImageUri;
        private string pathSeparatorText;

        /// <summary>
        /// Constructs and initializes an instance of the 
        /// <see cref="XmlApplicationMap" /> class with the 
        /// provided file path.
        /// </summary>
        /// <param name="filePath">
        /// The file path for the xml site map which will be loaded.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The filePath parameter cannot be null.
        /// </exception>
        public XmlApplicationMap(string filePath)
        {
            // An empty path throws ArgumentNullException too, not ArgumentException.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new global::System.ArgumentNullException("filePath");
            }

            // The path must be stored before LoadMap runs, because LoadMap reads it back through
            // FilePath. Any exception from XElement.Load leaves the constructor, so no partly
            // built map is returned.
            this.FilePath = filePath;
            this.LoadMap();
        }

        /// <summary>
        /// Gets or sets the file path which this application map
        /// uses to load the map.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.filePath;
            }

            // Only stores the value; the map already loaded is not reloaded from the new path.
            set
            {
                this.filePath = value;
            }
        }

        /// <summary>
        /// Gets or sets the Home menu item.
        /// </summary>
        public override HomeMenuItem HomeMenuItem
        {
            get
            {
                return this.homeMenuItem;
            }

            // Protected, so only this class or a derived one can replace the home item.
            protected set
            {
                this.homeMenuItem = value;
            }
        }

        /// <summary>
        /// Gets or sets the main menu items.
        /// </summary>
        public override MainMenuItemCollection MainMenuItems
        {
            get
            {
                return this.mainMenuItems;
            }

            protected set
            {
                this.mainMenuItems = value;
            }
        }

        /// <summary>
        /// Gets or sets the path separator image URI.
        /// </summary>
        /// <value>The path separator image URI.</value>
        public override string PathSeparatorImageUri
        {
            get
            {
                return this.pathSeparatorImageUri;
            }

            protected set
            {
                this.pathSeparatorImageUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the path separator text.
        /// </summary>
        public override string PathSeparatorText
        {
            get
            {
                return this.pathSeparatorText;
            }

            protected set
            {
                this.pathSeparatorText = value;
            }
        }
        /// <summary>
        /// Builds the whole map from the root element. It assigns the home item and separator
        /// values first and then a fresh MainMenuItems collection, so each property is replaced
        /// rather than merged.
        /// </summary>
        private void LoadMap()
        {
            XElement applicationElement = XElement.Load(this.FilePath);

            // The home item is built only from root attributes with the "home" prefix, such as
            // homeTitle, and not from any child element.
            this.HomeMenuItem = new HomeMenuItem();
            this.HomeMenuItem.ContentUri = 
                this.GetHomeContentUri(applicationElement);
            this.HomeMenuItem.Description = 
                this.GetHomeDescription(applicationElement);
            this.HomeMenuItem.ImageUri = 
                this.GetHomeImageUri(applicationElement);
            this.HomeMenuItem.Title = this.GetHomeTitle(applicationElement);

            this.PathSeparatorImageUri = 
                this.GetPathSeparatorImageUri(applicationElement);
            this.PathSeparatorText = 
                this.GetPathSeparatorText(applicationElement);

            this.MainMenuItems = new MainMenuItemCollection();
            // Elements() yields only direct children, whatever their names, so each one becomes a
            // main menu item in document order. For example, a root with three children gives
            // three main menu items.
            IEnumerable<XElement> menuItems = applicationElement.Elements();
            foreach (XElement menuItem in menuItems)
            {
                this.MainMenuItems.Add(
                    this.ProcessApplicationMapElement(menuItem));
            }
        }

        /// <summary>
        /// Turns one root child into a main menu item with its description, image and title. No
        /// contentUri is read at this level. Each direct child becomes a SubMenuItem, and elements
        /// nested below a sub menu are not visited, so the map has at most two levels under the
        /// root.
        /// </summary>
        private MainMenuItem ProcessApplicationMapElement(
            XElement applicationMapElement)
        {
            MainMenuItem mainMenuItem = new MainMenuItem();
            mainMenuItem.Description = 
                this.GetDescription(applicationMapElement);
            mainMenuItem.ImageUri = this.GetImageUri(applicationMapElement);
            mainMenuItem.Title = this.GetTitle(applicationMapElement);

            foreach (XElement subMenu in applicationMapElement.Elements())
            {
                SubMenuItem subMenuItem = new SubMenuItem();
                // Setting Parent lets a sub item reach the main item that owns it.
                subMenuItem.Parent = mainMenuItem;
                subMenuItem.ContentUri = this.GetContentUri(subMenu);
                subMenuItem.Description = this.GetDescription(subMenu);
                subMenuItem.ImageUri = this.GetImageUri(subMenu);
                subMenuItem.Title = this.GetTitle(subMenu);

                // Sub items keep the document order of their elements.
                mainMenuItem.SubMenus.Add(subMenuItem);
            }

            return mainMenuItem;
        }

        /// <summary>
        /// Reads homeContentUri from the root element; the result is an empty string when the
        /// attribute is absent.
        /// </summary>
        private string GetHomeContentUri(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "homeContentUri");
        }

        private string GetHomeTitle(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "homeTitle");
        }

        private string GetHomeDescription(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "homeDescription");
        }

        private string GetHomeImageUri(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "homeImageUri");
        }

        private string GetImageUri(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentException("element");
            }

            return this.GetAttributeValue(element, "imageUri");
        }

        /// <summary>
        /// Reads pathSeparatorImageUri from the root element, which LoadMap stores for the
        /// separator between path entries.
        /// </summary>
        private string GetPathSeparatorImageUri(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "pathSeparatorImageUri");
        }

        private string GetPathSeparatorText(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "pathSeparatorText");
        }

        private string GetTitle(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "title");
        }

        private string GetDescription(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "description");
        }

        /// <summary>
        /// Read only for sub menu elements; main menu items and the home item get their content URI
        /// elsewhere.
        /// </summary>
        private string GetContentUri(XElement element)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            return this.GetAttributeValue(element, "contentUri");
        }

        /// <summary>
        /// Finds an attribute by local name with no namespace, since the string converts to an
        /// XName. XML does not allow two attributes with the same name on one element, so
        /// SingleOrDefault finds at most one.
        /// </summary>
        private string GetAttributeValue(XElement element, 
            string attributeName)
        {
            if (element == null)
            {
                throw new global::System.ArgumentNullException("element");
            }

            if (string.IsNullOrEmpty(attributeName))
            {
                throw new global::System.ArgumentNullException("attributeName");
            }

            XAttribute attribute = 
                element.Attributes().Where(a => a.Name == attributeName).
                    SingleOrDefault();

            // A missing attribute becomes an empty string. For example, asking an element with
            // only title="Help" for "description" returns "".
            return (attribute != null) ? attribute.Value : string.Empty;
        }
    }
}
