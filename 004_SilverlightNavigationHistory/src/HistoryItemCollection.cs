/*
 * Extends the observable list of visits with queries that bucket history by calendar day relative
 * to the current local date. Each bucket method filters the stored items by the date part of their
 * timestamps and sorts them newest first. It then removes repeat URIs with HistoryItemComparer and
 * copies the survivors into a new collection. The source collection is left unchanged. Today and
 * ThisWeek overlap, and the later buckets cover fixed, non-overlapping day ranges.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Silverlight.Navigation.History {
    public class HistoryItemCollection : ObservableCollection<HistoryItem> {
        /// <summary>
        /// Only items dated today are kept, and each URI appears once.
        /// </summary>
        public HistoryItemCollection Today() {

            var comparer = new HistoryItemComparer();
            var collection = new HistoryItemCollection();
            var query = from i in this.Items
                        where i.Timestamp.Date == DateTime.Now.Date
                        orderby i.Timestamp descending
                        select i;

            // Distinct yields the first item of each group with equal URIs, and the query has
            // already sorted items newest first. So each URI keeps its most recent visit, and URIs
            // differing only in letter case count as one.
            var result = query.Distinct(comparer).ToList();
            if (result != null)
            {
                foreach (var item in result)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }

        /// <summary>
        /// The bucket spans today and the seven days before it, so it includes every item that
        /// Today returns.
        /// </summary>
        public HistoryItemCollection ThisWeek() {

            var comparer = new HistoryItemComparer();
            var collection = new HistoryItemCollection();
            var query = from i in this.Items
                        where i.Timestamp.Date >= DateTime.Now.Date.Subtract(new TimeSpan(7, 0, 0, 0))
                        orderby i.Timestamp descending
                        select i;

            var result = query.Distinct(comparer).ToList();
            if (result != null)
            {
                foreach (var item in result)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }

        /// <summary>
        /// Covers the days 8 to 14 before today, both ends inclusive: with today on the 20th, items
        /// from the 6th to the 12th match.
        /// </summary>
        public HistoryItemCollection LastWeek()
        {
            var comparer = new HistoryItemComparer();
            var collection = new HistoryItemCollection();
            var query = from i in this.Items
                        where i.Timestamp.Date <= DateTime.Now.Date.Subtract(new TimeSpan(8, 0, 0, 0)) && i.Timestamp.Date >= DateTime.Now.Date.Subtract(new TimeSpan(14, 0, 0, 0))
                        orderby i.Timestamp descending
                        select i;

            var result = query.Distinct(comparer).ToList();
            if (result != null)
            {
                foreach (var item in result)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }

        /// <summary>
        /// Covers the days 15 to 21 before today, both ends inclusive. This continues directly
        /// after LastWeek's range.
        /// </summary>
        public HistoryItemCollection TwoWeeksAgo()
        {
            var comparer = new HistoryItemComparer();
            var collection = new HistoryItemCollection();
            var query = from i in this.Items
                        where i.Timestamp.Date <= DateTime.Now.Date.Subtract(new TimeSpan(15, 0, 0, 0)) && i.Timestamp.Date >= DateTime.Now.Date.Subtract(new TimeSpan(21, 0, 0, 0))
                        orderby i.Timestamp descending
                        select i;

            var result = query.Distinct(comparer).ToList();
            if (result != null)
            {
                foreach (var item in result)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }

        /// <summary>
        /// Takes everything dated 22 or more days before today. Together with the earlier ranges,
        /// every past date falls into exactly one of ThisWeek, LastWeek, TwoWeeksAgo or this
        /// bucket.
        /// </summary>
        public HistoryItemCollection MoreThanTwoWeeksAgo()
        {
            var comparer = new HistoryItemComparer();
            var collection = new HistoryItemCollection();
            var query = from i in this.Items
                        where i.Timestamp.Date <= DateTime.Now.Date.Subtract(new TimeSpan(22, 0, 0, 0))
                        orderby i.Timestamp descending
                        select i;

            var result = query.Distinct(comparer).ToList();
            if (result != null)
            {
                foreach (var item in result)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }
    }
}
