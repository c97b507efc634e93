/*
 * Subscribes to and unsubscribes from a service by user name and WCF InstanceContext, and exposes
 * a publisher name and a shutdown flag.
 */
using System.ServiceModel;

namespace CYRETIX.Sequoia.Api.Publication
{
	public interface ISubscriptionController
	{
		string PublisherName { get; set; }
		bool ShuttingDown { get; set; }
		void SubscribeToService(string userName, InstanceContext instanceContext);
		void UnsubscribeFromService();
	}
}
