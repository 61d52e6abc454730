using System;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Carries the HomeMenuItem to navigate to.
    /// </summary>
    public class HomeNavigationEventArgs : EventArgs
    {
        public HomeNavigationEventArgs(HomeMenuItem home)
        {
            Home = home;
        }

        /// <summary>
        /// Gets or sets the HomeMenuItem to navigate to
        /// </summary>
        public HomeMenuItem Home { get; set; }
    }
}
