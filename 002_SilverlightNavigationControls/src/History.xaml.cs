/*
 * Shows browsing history in a child window as five tree nodes grouped by age (today, this week,
 * last week, two weeks ago and older), built from the HistoryManager when the window loads.
 * Clicking a link stores that entry's Title in SelectedUri and closes with DialogResult true. The
 * clear button empties the manager, raises ClearHistory and closes with DialogResult false.
 * HistoryManager must be set before Loaded fires, or the tree stays empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Silverlight.Navigation.History;

namespace Silverlight.Navigation.Controls
{
    public partial class History : ChildWindow
    {
        public event EventHandler ClearHistory;

        private HistoryManager _historyManager;
        /// <summary>
        /// Starts empty, so a caller that reads it after a clear or a cancel gets an empty string
        /// rather than null.
        /// </summary>
        private string _selectedUri = string.Empty;

        public History()
        {
            InitializeComponent();
        }
        public History(HistoryManager historyManager) : this()
        {
            if (historyManager == null) throw new System.ArgumentNullException("historyManager");

            HistoryManager = historyManager;
        }

        public HistoryManager HistoryManager
        {
            get { return _historyManager; }
            set { _historyManager = value;  }
        }
        public string SelectedUri
        {
            get { return _selectedUri; }
            private set { _selectedUri = value; }
        }

        private void HistoryControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadHistory();
        }
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            HistoryManager.Clear();

            // The null check skips raising the event when no handler is subscribed.
            if (ClearHistory != null)
                ClearHistory(this, new EventArgs());

            // Setting false rather than true lets the caller tell a clear apart from a chosen
            // entry.
            DialogResult = false;
            Close();
        }
        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is HyperlinkButton)
            {
                HyperlinkButton hyperlinkButton = (HyperlinkButton)sender;

                if (hyperlinkButton != null && hyperlinkButton.DataContext is HistoryTreeViewItem)
                {
                    HistoryTreeViewItem nav = (HistoryTreeViewItem)hyperlinkButton.DataContext;

                    // The entry's Title is the value callers get as SelectedUri.
                    SelectedUri = nav.Title;

                    DialogResult = true;
                    Close();
                }
            }
        }

        private void LoadHistory()
        {
            // The parameterless constructor leaves this null, so nothing is bound unless the
            // property was assigned first.
            if (_historyManager != null)
            {
                HistoryTreeViewItemCollection items = new HistoryTreeViewItemCollection();
                items.Add(new HistoryTreeViewItem("Today", _historyManager.HistoryItems.Today()));
                items.Add(new HistoryTreeViewItem("This Week", _historyManager.HistoryItems.ThisWeek()));
                items.Add(new HistoryTreeViewItem("Last Week", _historyManager.HistoryItems.LastWeek()));
                items.Add(new HistoryTreeViewItem("Two Weeks Ago", _historyManager.HistoryItems.TwoWeeksAgo()));
                items.Add(new HistoryTreeViewItem("More Than Two Weeks Ago", _historyManager.HistoryItems.MoreThanTwoWeeksAgo()));

                HistoryItems.ItemsSource = items;
            }
        }
    }
}
