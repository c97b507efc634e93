/*
 * Turns a CYRETIXBusinessObject and an event name into a PublishedMessage ready for publication.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.Publication
{
	public interface IPublicationServiceEventToApiEventMapper
	{
		PublishedMessage MapToApiEvent(CYRETIXBusinessObject businessObject, string eventName);
	}
}
