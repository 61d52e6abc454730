using System;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Carries the address as a plain string, not a System.Uri, so it is never parsed here.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(string uri)
        {
            Uri = uri;
        }

        /// <summary>
        /// Gets or sets the Uri of the Frame to navigate to
        /// </summary>
        public string Uri { get; set; }
    }
}
