/*
 * Starts the application: the constructor subscribes to Startup before loading its markup, and the
 * startup handler makes a new Main the root visual.
 */
using System.Windows;

namespace Silverlight.Navigation.Demo
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new Main();
        }
    }
}
