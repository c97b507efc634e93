/*
 * Original is 0 and so the default; Copy is 1.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.OceanDocuments
{
    public enum ReportPrintType
    {
        Original,
        Copy
    }
}
