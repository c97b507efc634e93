/*
 * Carries the filter text and manual-or-automatic flag of an account lookup, plus an
 * AccountViewObject that, unlike those two values, can be replaced after construction.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl
{
    public class AccountLookupArgs
    {
        public string FilterText { get; private set; }
        public bool IsManualLookup { get; private set; }
        public AccountViewObject AccountViewObject { get; set; }
        public AccountLookupArgs(string filterText, bool isManualLookup, AccountViewObject accountViewObject)
        {
            FilterText = filterText;
            IsManualLookup = isManualLookup;
            AccountViewObject = accountViewObject;
        }
    }
}
