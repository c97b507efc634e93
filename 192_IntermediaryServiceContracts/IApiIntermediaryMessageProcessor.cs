/*
 * Contract that maps a request string to a reply string, accepts named server events with content,
 * and exposes a settable list of message processors.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Contracts
{
	public interface IApiIntermediaryMessageProcessor
	{
		string Process(string requestMessage);

		void ProcessServerEvent(string eventName, string content);

		List<IApiMessageProcessor> MessageProcessors { get; set; }
	}
}
