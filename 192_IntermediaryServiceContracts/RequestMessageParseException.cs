/*
 * Exception for an incoming message that could not be parsed, carrying the raw XML and the
 * underlying cause.
 */
using System;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Contracts
{
	public class RequestMessageParseException : Exception
	{
		public string Xml { get; set; }

		/// <summary>
		/// The message text is fixed, so the input is only available through Xml.
		/// </summary>
		public RequestMessageParseException(Exception innerException, string xml)
			: base("Unable to parse incoming message",
					innerException)
		{
			Xml = xml;
		}
	}
}
