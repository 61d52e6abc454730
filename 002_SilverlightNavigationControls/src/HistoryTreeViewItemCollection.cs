/*
 * Observable list of history tree nodes, bound as the History window's tree source.
 */
namespace Silverlight.Navigation.Controls
{
    public class HistoryTreeViewItemCollection : System.Collections.ObjectModel.ObservableCollection<HistoryTreeViewItem>
    {
        public HistoryTreeViewItemCollection()
            : base()
        { }
    }
}
