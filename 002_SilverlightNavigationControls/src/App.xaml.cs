/*
 * Wires the application's lifecycle events and, at startup, makes a Browser control the root
 * visual, built from an XML application map plus history and favorites managers keyed "History"
 * and "Favorites". When no debugger is attached, unhandled exceptions are marked handled and
 * reported later, on the dispatcher, as a JavaScript Error thrown in the host page.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Silverlight.Navigation.Favorites;
using Silverlight.Navigation.History;
using Silverlight.Navigation.Mapping;

namespace Silverlight.Navigation.Controls
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // ApplicationMap.xml ships in the application package beside the assembly.
            this.RootVisual = new Browser(
                new XmlApplicationMap("ApplicationMap.xml"),
                new IsolatedStorageHistoryManager("History"),
                new IsolatedStorageFavoritesManager("Favorites"));
        }

        private void Application_Exit(object sender, EventArgs e)
        {
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached, the exception is left unhandled so the debugger sees it.
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                // BeginInvoke defers the report until after this handler returns.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                var errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become apostrophes and CRLF becomes a literal \n so the text fits
                // in the script's double-quoted string.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                // The catch below discards any exception from building or evaluating this script.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception) { }
        }
    }
}
