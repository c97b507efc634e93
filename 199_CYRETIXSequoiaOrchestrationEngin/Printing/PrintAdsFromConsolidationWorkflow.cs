/*
 * Builds the workflow that looks up user details, then prints AdsReport.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing
{
    public sealed partial class PrintAdsFromConsolidationWorkflow
    {
        public PrintAdsFromConsolidationWorkflow()
        {
            InitializeComponent();
        }
    }
}
