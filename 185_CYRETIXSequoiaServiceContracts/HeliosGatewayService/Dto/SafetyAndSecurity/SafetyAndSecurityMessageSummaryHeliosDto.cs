/*
 * One entry of a safety and security message history: local reference, message id and name,
 * direction, send status code and text, status time and submitter.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityMessageSummaryHeliosDto
	{
		public string LocalReferenceNumber { get; set; }

		public Guid MessageId { get; set; }

		public string MessageName { get; set; }

		public string Direction { get; set; }

		public int MessageSendStatus { get; set; }

		public string MessageSendStatusDescription { get; set; }

		public DateTime MessageStatusDateTime { get; set; }

		public string SubmittedBy { get; set; }
	}
}
