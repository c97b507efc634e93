/*
 * Holds an internal command title string for the tools report-scheduling command.
 */
namespace CYRETIX.Sequoia.Client.Crm.Constants
{
    public class CommandTitles
    {
        internal const string ToolsScheduledReports = "Tools - Schedule reports";
    }

}
