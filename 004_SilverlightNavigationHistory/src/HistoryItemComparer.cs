/*
 * Treats two history items as equal when their URIs match ignoring case, which lets Distinct
 * collapse repeat visits to one URI.
 */
using System;
using System.Collections.Generic;

namespace Silverlight.Navigation.History 
{
    public class HistoryItemComparer : IEqualityComparer<HistoryItem>
    {
        public bool Equals(HistoryItem x, HistoryItem y)
        {
            // Two null items count as equal, and a null item never equals a non-null one.
            if (x == null && y == null)
                return true;
            else if ((x == null && y != null))
                return false;
            else if (!(x == null) && y == null)
                return false;
            else
            {
                if (x.Uri.ToLower() == y.Uri.ToLower())
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Distinct compares items with Equals only when their hash codes match.
        /// </summary>
        public int GetHashCode(HistoryItem obj)
        {
            return obj.ToString().ToLower().GetHashCode();
        }
    }
}
