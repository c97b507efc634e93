using System.ServiceModel;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Api.Publication
{
	public interface IApiMessageFactory
	{
		/// <summary>
		/// Converts a MessageReceivedEventArgs into a fully populated PublishedMessage
		/// </summary>
		PublishedMessage GenerateMessage(MessageReceivedEventArgs e, InstanceContext instanceContext);
	}
}
