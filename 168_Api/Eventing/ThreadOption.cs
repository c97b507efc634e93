/*
 * Lists three thread options, pinned to numeric values 0 through 2.
 */
namespace CYRETIX.Sequoia.Api.Eventing
{
	public enum ThreadOption
	{
		PublisherThread = 0,
		SubscriberAffinityThread = 1,
		BackgroundThread = 2,
	}
}
