namespace Silverlight.Navigation.Controls {

	/// <summary>
	/// The DisplayNavigationToolbar enumeration contains the options for where the back-forward navigation is visible in the application.
	/// </summary>
	public enum DisplayNavigationToolbar {

		/// <summary>
		/// The navigation buttons are always visible.
		/// </summary>
		Always,

		/// <summary>
		/// The navigation buttons are visible in browser but hidden in desktop mode.
		/// </summary>
		InBrowser,

		/// <summary>
		/// The navigation buttons are visible in desktop mode but hidden in browser mode.
		/// </summary>
		OutOfBrowser,

		/// <summary>
		/// The navigation buttons are always hidden.
		/// </summary>
		Never

	}
}
