/*
 * Carries one account lookup request: search text, manual flag and the view object to fill.
 */
namespace CYRETIX.Sequoia.Client.Core.PartySummary
{
    using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;

    public class CrmAccountLookupArgs
    {
        public string FilterText { get; set; }

        public AccountViewObject AccountViewObject { get; set; }

        public bool IsManualLookup { get; set; }
    }
}
