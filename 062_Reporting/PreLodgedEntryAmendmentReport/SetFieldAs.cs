/*
 * Three levels: DoNotSet is 0 and the default, then non-mandatory, then mandatory.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    public enum SetFieldAs
    {
        DoNotSet,
        SetAsNonMandatory,
        SetAsMandatory
    }
}
