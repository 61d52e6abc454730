using System.Windows.Controls;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// The page that the content URIs of ApplicationMap.xml name; it shows the address it was opened with.
    /// </summary>
    public partial class ContentPage : Page
    {
        public ContentPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            UriTextBlock.Text = e.Uri.OriginalString;
        }
    }
}
