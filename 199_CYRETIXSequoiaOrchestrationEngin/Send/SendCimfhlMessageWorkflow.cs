/*
 * Sends an FHL message for Entity; any exception is logged, published as "cimfhlFailed", then
 * rethrown.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
	public sealed partial class SendCimfhlMessageWorkflow : BaseBusinessObjectWorkflow
	{
		public SendCimfhlMessageWorkflow()
		{
			// Builds the activity tree; Entity, RequestingClient start null, UserId empty.
			InitializeComponent();
		}
	}
}
