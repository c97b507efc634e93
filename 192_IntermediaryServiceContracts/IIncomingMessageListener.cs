/*
 * Contract for a listener tied to an intermediary processor that exposes its status and a
 * status-change event; also defines the status enum that processors share.
 */
using System;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Contracts
{
	public interface IIncomingMessageListener
	{
		MessageProcessorStatus Status { get; }

		IApiIntermediaryMessageProcessor MessageProcessor { get; set; }

		event EventHandler MessageProcessorStatusChanged;

		void Initialize(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor);
	}

	/// <summary>
	/// Unknown is the first member, so it is the value an unset status field holds.
	/// </summary>
	public enum MessageProcessorStatus
	{
		Unknown,
		Faulted,
		Initializing,
		Running
	};
}
