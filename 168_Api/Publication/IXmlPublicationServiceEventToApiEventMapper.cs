/*
 * Turns a raw XML string and an event name into a PublishedMessage.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;

namespace CYRETIX.Sequoia.Api.Publication
{
	public interface IXmlPublicationServiceEventToApiEventMapper
	{
		PublishedMessage MapToApiEvent(string xml, string eventName);
	}
}
