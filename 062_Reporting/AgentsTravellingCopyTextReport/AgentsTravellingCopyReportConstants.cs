/*
 * Holds the link path under which the text report is keyed.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.AgentsTravellingCopyTextReport
{
	internal class AgentsTravellingCopyReportConstants
	{
#region C1ReportPageLink

		internal const string LinkUri = "\\declaration\\c1";

#endregion
	}
}
