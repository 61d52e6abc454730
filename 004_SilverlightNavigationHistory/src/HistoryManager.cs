/*
 * Keeps the navigation history for a session and leaves storage to subclasses. Subclasses fill
 * HistoryItems in OnLoad and persist it in Save. Calling Load marks the session start and then
 * runs OnLoad, so items stamped earlier than that moment are not counted as recent.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Silverlight.Navigation.History {
    public abstract class HistoryManager {
        private HistoryItemCollection _historyItems;
        private DateTime _sessionStart;

        protected abstract void OnLoad();
        public abstract void Save();

        public List<string> DistinctUris { 
            get {
                // Duplicates are removed by exact, case-sensitive string equality, unlike the
                // case-insensitive bucket queries.
                return (from item in HistoryItems select item.Uri).Distinct().ToList();
            }
        }
        public HistoryItemCollection HistoryItems {
            get {
                // The collection is created on first access, so callers never get null unless the
                // setter assigns it.
                if (_historyItems == null) {
                    _historyItems = new HistoryItemCollection();
                }
                return _historyItems;
            }
            set {
                _historyItems = value;
            }
        }

        public List<string> RecentUris { 
            get {
                // Before Load runs, SessionStart is DateTime.MinValue, so every item counts as
                // recent.
                return  (from item in HistoryItems where item.Timestamp >= SessionStart select item.Uri).Distinct().ToList();
            }
        }

        public DateTime SessionStart {
            get { return _sessionStart; }
            protected set { _sessionStart = value; }
        }

        public void Add(string uri, DateTime timestamp) {
            Add(new HistoryItem() { Uri = uri, Timestamp = timestamp });
        }

        public void Add(HistoryItem historyItem) {
            HistoryItems.Add(historyItem);
        }

        public void Clear() {
            HistoryItems.Clear();
        }

        public void Load() {
            // SessionStart is stamped before OnLoad so that entries loaded from storage fall
            // before it.
            SessionStart = System.DateTime.Now;
            OnLoad();
        }
    }
}
