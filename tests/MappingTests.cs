/*
 * Tests the XML application map. It checks how attributes of the map, main and sub elements become
 * menu items, and that a path that is null, empty or names no file is refused. It also checks how
 * FindMenuItemByUri and NavigateTo find items and build the path. Each map is written to a
 * temporary file from one shared XML string.
 */
using System;
using System.IO;
using System.Linq;
using Silverlight.Navigation.Mapping;
using Xunit;

namespace Silverlight.Navigation.Tests
{
    public class MappingTests
    {
        private static ApplicationMap LoadMap(string xml)
        {
            // XmlApplicationMap reads from a file path, so the XML is written to a fresh temporary
            // file first.
            string filePath = Path.GetTempFileName();
            File.WriteAllText(filePath, xml);
            return new XmlApplicationMap(filePath);
        }

        /// <summary>
        /// The element named other still becomes a second main menu item, with an empty title
        /// because it has no title attribute.
        /// </summary>
        private static readonly string Map =
            "<map homeTitle='Home' homeContentUri='/Home.xaml' homeDescription='Start' pathSeparatorText=' / '>" +
            "<main title='Products' description='What we sell'>" +
            "<sub title='Catalogue' contentUri='/Catalogue.xaml' imageUri='catalogue.png'><deeper title='Ignored' /></sub>" +
            "<sub title='Prices' contentUri='/Prices.xaml' /></main>" +
            "<other><sub title='Contact' contentUri='/Contact.xaml' /></other></map>";

        [Fact]
        public void MapLoadsHomeSeparatorsAndMenusWithMissingAttributesAsEmpty()
        {
            ApplicationMap map = LoadMap(Map);

            Assert.Equal("Home", map.HomeMenuItem.Title);
            Assert.Equal("/Home.xaml", map.HomeMenuItem.ContentUri);
            Assert.Equal("Start", map.HomeMenuItem.Description);
            // Attributes left out, such as imageUri here, read back as empty strings, not null.
            Assert.Equal("", map.HomeMenuItem.ImageUri);
            Assert.Equal(" / ", map.PathSeparatorText);
            Assert.Equal("", map.PathSeparatorImageUri);

            Assert.Equal(new[] { "Products", "" }, map.MainMenuItems.Select(m => m.Title));
            Assert.Equal("What we sell", map.MainMenuItems[0].Description);
            Assert.Equal(new[] { "Catalogue", "Prices" }, map.MainMenuItems[0].SubMenus.Select(s => s.Title));
            SubMenuItem catalogue = map.MainMenuItems[0].SubMenus[0];
            Assert.Equal("catalogue.png", catalogue.ImageUri);
            Assert.Equal("", catalogue.Description);
            // Each sub menu item's Parent is the main menu item that holds it, and NavigateTo
            // relies on this.
            Assert.Same(map.MainMenuItems[0], catalogue.Parent);
            Assert.Equal("/Contact.xaml", map.MainMenuItems[1].SubMenus.Single().ContentUri);
        }

        [Fact]
        public void NullEmptyOrMissingPathIsRefused()
        {
            Assert.Throws<ArgumentNullException>(() => new XmlApplicationMap(null));
            Assert.Throws<ArgumentNullException>(() => new XmlApplicationMap(""));
            Assert.Throws<FileNotFoundException>(() => new XmlApplicationMap(Path.Combine(Path.GetTempPath(), "no-such-map.xml")));
        }

        [Fact]
        public void FindMenuItemByUriAndNavigateToGiveTheItemAndItsPath()
        {
            ApplicationMap map = LoadMap(Map);

            Assert.Same(map.HomeMenuItem, map.FindMenuItemByUri("/Home.xaml"));
            Assert.Null(map.FindMenuItemByUri("/Nowhere.xaml"));
            SubMenuItem prices = (SubMenuItem)map.FindMenuItemByUri("/Prices.xaml");
            Assert.Equal("Prices", prices.Title);

            map.NavigateTo(prices);
            // The path has three entries: home, the parent main menu item, then the item itself.
            Assert.Equal(new MenuItem[] { map.HomeMenuItem, map.MainMenuItems[0], prices }, map.Path);
        }
    }
}
