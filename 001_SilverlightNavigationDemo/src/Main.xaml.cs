/*
 * Code-behind for the Main user control; its constructor just loads the control's XAML-defined
 * layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Silverlight.Navigation.Demo
{
    public partial class Main : UserControl
    {
        public Main()
        {
            InitializeComponent();
        }
    }
}
