using System.Collections.ObjectModel;

namespace Silverlight.Navigation.Mapping
{
    /// <summary>
    /// Observable so bound menu controls refresh when a main menu item is added or removed.
    /// </summary>
    public class MainMenuItemCollection : ObservableCollection<MainMenuItem>
    {
    }
}
