/*
 * Exception for a request message that could not be mapped, carrying the correlation id and the
 * underlying cause.
 */
using System;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Contracts
{
	public class RequestMessageMappingException : Exception
	{
		public string CorrelationId { get; set; }

		/// <summary>
		/// The id is written into the message text and also stored on CorrelationId; a null id
		/// shows as empty brackets.
		/// </summary>
		public RequestMessageMappingException(Exception innerException, string correlationId)
			: base(string.Format("Unable to map incoming request message with correlation id:[{0}]", correlationId),
					innerException)
		{
			CorrelationId = correlationId;
		}
	}
}
