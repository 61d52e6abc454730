/*
 * Tests the history manager and the age groups of a history collection. The first test saves three
 * visits and reads them back through a new manager. It checks that a repeated address appears once
 * in DistinctUris and that only visits after Load count as recent, then clears and saves. The
 * second test builds visits at fixed day offsets and checks which group each one falls into.
 */
using System;
using System.Linq;
using Silverlight.Navigation.History;
using Xunit;

namespace Silverlight.Navigation.Tests
{
    public class HistoryTests
    {
        [Fact]
        public void VisitsAreSavedLoadedBackAndCleared()
        {
            HistoryManager history = new IsolatedStorageHistoryManager("History.Saved");
            history.Load();
            history.Add("/ContentPage.xaml", DateTime.Now.AddMinutes(-5));
            history.Add("/ContentPage.xaml?page=prices", DateTime.Now.AddMinutes(-4));
            history.Add("/ContentPage.xaml", DateTime.Now.AddMinutes(-3));
            history.Save();

            HistoryManager loaded = new IsolatedStorageHistoryManager("History.Saved");
            loaded.Load();
            Assert.Equal(3, loaded.HistoryItems.Count);
            // The address visited twice appears only once.
            Assert.Equal(new[] { "/ContentPage.xaml", "/ContentPage.xaml?page=prices" }, loaded.DistinctUris);
            // Load stamps the session start, so only visits after it are recent.
            Assert.Empty(loaded.RecentUris);
            loaded.Add("/ContentPage.xaml?page=contact", DateTime.Now.AddMinutes(1));
            Assert.Equal(new[] { "/ContentPage.xaml?page=contact" }, loaded.RecentUris);

            loaded.Clear();
            loaded.Save();
            HistoryManager cleared = new IsolatedStorageHistoryManager("History.Saved");
            cleared.Load();
            Assert.Empty(cleared.HistoryItems);
            Assert.Throws<ArgumentNullException>(() => new IsolatedStorageHistoryManager(""));
        }

        [Fact]
        public void GroupsSplitVisitsByAgeWithEachAddressOnceNewestFirst()
        {
            // Setting the base one hour past midnight keeps today's items, with their added
            // minutes, inside today.
            DateTime today = DateTime.Now.Date.AddHours(1);
            HistoryItemCollection items = new HistoryItemCollection();
            foreach (int daysAgo in new[] { 7, 8, 14, 15, 21, 22, 40 })
                items.Add(new HistoryItem { Uri = "/days" + daysAgo, Timestamp = today.AddDays(-daysAgo) });
            items.Add(new HistoryItem { Uri = "/Page", Timestamp = today });
            items.Add(new HistoryItem { Uri = "/other", Timestamp = today.AddMinutes(1) });
            items.Add(new HistoryItem { Uri = "/page", Timestamp = today.AddMinutes(2) });

            HistoryItemCollection todays = items.Today();
            // /Page and /page count as one address, and only the newest, /page at two minutes,
            // remains. The newest comes first.
            Assert.Equal(new[] { "/page", "/other" }, todays.Select(i => i.Uri));
            Assert.Equal(today.AddMinutes(2), todays[0].Timestamp);
            // ThisWeek includes today's items and the item from 7 days ago, so day 7 ends this
            // week and day 8 starts last week; each later group spans seven more days the same
            // way.
            Assert.Equal(new[] { "/page", "/other", "/days7" }, items.ThisWeek().Select(i => i.Uri));
            Assert.Equal(new[] { "/days8", "/days14" }, items.LastWeek().Select(i => i.Uri));
            Assert.Equal(new[] { "/days15", "/days21" }, items.TwoWeeksAgo().Select(i => i.Uri));
            Assert.Equal(new[] { "/days22", "/days40" }, items.MoreThanTwoWeeksAgo().Select(i => i.Uri));
            // Computing the groups leaves the collection unchanged, so all ten items remain.
            Assert.Equal(10, items.Count);
        }
    }
}
