/*
 * Data contract with no members; a reply of this type carries no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	[Serializable]
	public class LogEventsResponse
	{

	}
}
