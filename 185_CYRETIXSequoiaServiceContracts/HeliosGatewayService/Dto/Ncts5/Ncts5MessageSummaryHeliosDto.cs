/*
 * Summary of one logged NCTS5 message: its log id, status text and code, message type, UTC time
 * and submitter.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5
{
	public class Ncts5MessageSummaryHeliosDto
	{
		public Guid MessageLogId { get; set; }

		public string MessageStatus { get; set; }

		public int MessageStatusCode { get; set; }

		public string MessageType { get; set; }

		public DateTime MessageTimeUtc { get; set; }

		public string SubmittedBy { get; set; }
	}
}
