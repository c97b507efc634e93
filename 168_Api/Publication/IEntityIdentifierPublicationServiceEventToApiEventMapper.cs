/*
 * Builds a PublishedMessage for a named event from an entity identifier, not from a full business
 * object.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
	public interface IEntityIdentifierPublicationServiceEventToApiEventMapper
	{
		PublishedMessage MapToApiEvent(IEntityIdentifier entityIdentifier, string eventName);
	}
}
