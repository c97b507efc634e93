/*
 * Sends content to a named recipient, tagged with an event operation.
 */
namespace CYRETIX.Sequoia.WorksheetService.Proxies
{
	public interface IPublisherServiceProxy
	{
		void PublishMessage(string recipient, string eventOperation, object content);
	}
}
