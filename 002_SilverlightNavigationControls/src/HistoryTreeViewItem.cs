using Silverlight.Navigation.History;

namespace Silverlight.Navigation.Controls
{
    /// <summary>
    /// A node of the history tree: a group of visits, or one visit whose Title is its address.
    /// </summary>
    public class HistoryTreeViewItem
    {
        public HistoryTreeViewItem(string title, HistoryItemCollection historyItems)
        {
            Title = title;
            Children = new HistoryTreeViewItemCollection();
            if (historyItems != null)
            {
                foreach (HistoryItem historyItem in historyItems)
                    Children.Add(new HistoryTreeViewItem(historyItem.Uri, null));
            }
        }

        public string Title { get; private set; }

        public HistoryTreeViewItemCollection Children { get; private set; }
    }
}
