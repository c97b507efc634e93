/*
 * Editable report-to-role link with a badge that can check its own validity and return a copy of
 * itself.
 */
namespace CYRETIX.Sequoia.Reporting.PrintService
{
    public interface IReportToRoleMapping
    {
        string ReportName { get; set; }

        string Role { get; set; }

        string Badge { get; set; }

        bool IsValid();

        IReportToRoleMapping Clone();
    }
}
