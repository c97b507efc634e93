/*
 * Holds the shared values for the message reprocess add-in: the view address and the container
 * names used to register and find the page and its child presenters, the caption for each
 * navigation filter, the hour count for the recent filter, and the two direction values.
 */
namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    using System.Collections.Generic;

    internal static class MessageReprocessConstants
    {
        internal const string MessageReprocessView = @"view://messagereprocess";
        internal const string MessageLogName = @"messageReprocessAddin:\messageLog";

        internal const string FolderPathName = @"messageReprocessAddin:\folderPath";
        internal const string JournalName = @"messageReprocessAddin:\journal";
        internal const string FilterAll = @"All";
        internal const string FilterToday = @"Today";
        internal const string FilterLastHours = @"Last Hours";
        internal const string FilterReceived = @"Received";
        internal const string FilterSent = @"Sent";
        /// <summary>
        /// The Last Hours navigation link writes hours=8 as its own literal in the URI, so the code
        /// does not tie this value and that query text together.
        /// </summary>
        internal const int lastHours = 8;
        internal const string MessageSentDirection = @"Out";
        internal const string MessageReceivedDirection = @"In";

        /// <summary>
        /// Maps the filter value from a navigation query to the caption the page shows. The default
        /// comparer is ordinal and case-sensitive, so "lastHours" matches only with that exact
        /// casing, and an unknown value leaves the caption unchanged.
        /// </summary>
        internal static readonly Dictionary<string, string> dictionaryFilter = new Dictionary<string, string>
                                                                                   {
                                                                                       {"all", FilterAll},
                                                                                       {"today", FilterToday},
                                                                                       {"lastHours", FilterLastHours},
                                                                                       {"received", FilterReceived},
                                                                                       {"sent", FilterSent}
                                                                                   };
    }
}
