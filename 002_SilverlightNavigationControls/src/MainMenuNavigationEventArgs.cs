using System;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Carries the MainMenuItem to navigate to.
    /// </summary>
    public class MainMenuNavigationEventArgs : EventArgs
    {
        public MainMenuNavigationEventArgs(MainMenuItem mainMenu)
        {
            MainMenu = mainMenu;
        }

        /// <summary>
        /// Gets or sets the MainMenuItem to navigate to
        /// </summary>
        public MainMenuItem MainMenu { get; set; }
    }
}
