/*
 * Shows a bound set of submenu items as buttons in a child window and reports which one was
 * clicked. SubMenuItems reads and writes the items control's ItemsSource directly, with no field
 * of its own. Button_Click stores the clicked button's SubMenuItem in SelectedSubMenuItem and then
 * sets DialogResult true.
 */
using System.Windows.Controls;
using System.Windows;

using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    public partial class SubMenu : ChildWindow
    {
        SubMenuItem subMenuItem;
        public SubMenu()
        {                        
            InitializeComponent();
        }
        public SubMenu(SubMenuItemCollection subMenuItems) : this() 
        {
            if (subMenuItems == null) throw new System.ArgumentNullException("subMenuItems");
            SubMenuItems = subMenuItems;
        }                
        public SubMenuItem SelectedSubMenuItem
        {
            get { return subMenuItem; }
            set { subMenuItem = value; }
        }
        public SubMenuItemCollection SubMenuItems
        {
            get
            {
                // Returns null when nothing is bound. The cast throws if ItemsSource holds some
                // other collection type.
                if (SubMenuItemsControl.ItemsSource != null)
                    return (SubMenuItemCollection)SubMenuItemsControl.ItemsSource;

                return null;
            }
            set
            {
                SubMenuItemsControl.ItemsSource = value;
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is Button)
            {
                Button button = (Button)e.OriginalSource;

                if (button.DataContext != null && button.DataContext is SubMenuItem)
                    this.SelectedSubMenuItem = (SubMenuItem)button.DataContext;
            }

            // This runs even when the click did not come from a button bound to a SubMenuItem, so
            // SelectedSubMenuItem may be null or still hold an earlier pick.
            DialogResult = true;
        }
    }
}
