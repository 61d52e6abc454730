using System;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Carries the SubMenuItem to navigate to.
    /// </summary>
    public class SubMenuNavigationEventArgs : EventArgs
    {
        public SubMenuNavigationEventArgs(SubMenuItem subMenu)
        {
            SubMenu = subMenu;
        }

        /// <summary>
        /// Gets or sets the SubMenuItem to navigate to
        /// </summary>
        public SubMenuItem SubMenu { get; set; }
    }
}
