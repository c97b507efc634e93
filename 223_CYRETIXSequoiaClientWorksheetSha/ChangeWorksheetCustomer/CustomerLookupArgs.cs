/*
 * Carries the text typed for a customer search and whether the user asked for the lookup dialog
 * directly.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer
{
    internal class CustomerLookupArgs
    {
        /// <summary>
        /// When true, the presenter skips the quick query and opens the dialog directly.
        /// </summary>
        internal bool IsManualLookup { get; set; }
        internal string FilterText { get; set; }

        internal CustomerLookupArgs(string filterText, bool isManualLookup)
        {
            FilterText = filterText;
            IsManualLookup = isManualLookup;
        }
    }
}
