/*
 * Holds one visited URI and the moment it was visited.
 */
using System;

namespace Silverlight.Navigation.History {
    public class HistoryItem {
        public string Uri { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
