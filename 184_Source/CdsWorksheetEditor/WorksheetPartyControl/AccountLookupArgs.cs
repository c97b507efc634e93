/*
 * Carries one account lookup request: the typed filter text, whether the user asked for the lookup
 * explicitly, and the party it concerns.
 */
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl
{
    public class AccountLookupArgs
    {
        public string FilterText { get; private set; }
        public bool IsManualLookup { get; private set; }
        public CdsWorksheetPartyViewObject AccountViewObject { get; set; }

        /// <summary>
        /// FilterText and IsManualLookup are fixed here, while AccountViewObject can be changed
        /// later.
        /// </summary>
        public AccountLookupArgs(string filterText, bool isManualLookup, CdsWorksheetPartyViewObject accountViewObject)
        {
            FilterText = filterText;
            IsManualLookup = isManualLookup;
            AccountViewObject = accountViewObject;
        }
    }
}
