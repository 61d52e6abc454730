namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// Specifies the different ways that NavigationItems can be displayed
    /// </summary>
    public enum DisplayNavigationItem
    {
        /// <summary>
        /// Will display the item whether or not the application is in the browser.
        /// </summary>
        Always,

        /// <summary>
        /// Will display the item when the application is in the browser.
        /// </summary>
        InBrowser,

        /// <summary>
        /// Will display the item only when the application is not in the browser, i.e. OutOfBrowser or Desktop
        /// </summary>
        OutOfBrowser,

        /// <summary>
        /// Hide the item
        /// </summary>
        Never,
    }
}
