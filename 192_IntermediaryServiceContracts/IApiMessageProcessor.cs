/*
 * Contract for a processor that is initialized with the intermediary, reports its status, raises
 * an event when that status changes and handles named events.
 */
using System;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Contracts
{
	public interface IApiMessageProcessor
	{
		void Initialize(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor);

		MessageProcessorStatus MessageProcessorStatus { get; }

		event EventHandler MessageProcessorStatusChanged;

		void ProcessEvent(string eventName, string eventContent);
	}
}
