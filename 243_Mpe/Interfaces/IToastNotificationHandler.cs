/*
 * Contract for processing connection-status payloads that belong to a given conversation ID.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Helios.Interfaces
{
	public interface IToastNotificationHandler
	{
		Guid ConversationId { get; }
		void ProcessConnectionStatusMessage(HeliosMessagePayload messagePayload);
	}
}
