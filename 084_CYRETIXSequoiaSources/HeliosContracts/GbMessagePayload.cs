/*
 * Request and response shapes for the Helios messaging API: an error body, a message
 * acknowledgement, per-system send, cancel and amendment payloads, and a file upload status
 * record. The payloads are plain property bags with no behaviour. Classes for different systems
 * share field names and differ only in whether they carry DuplicateMrn, Reason, ReasonForAmendment
 * or BadgeCode.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts
{

	/// <summary>
	/// The error body nests as ResponseStatus.Errors[i]; neither level is initialised, so an
	/// instance without an Errors value holds null rather than an empty list.
	/// </summary>
	public class HeliosCommunicationErrorResponse
	{
		public Response ResponseStatus { get; set; }
	}

	public class Error
	{
		public string ErrorCode { get; set; }

		public string FieldName { get; set; }

		public string Message { get; set; }
	}

	public class Response
	{
		public List<Error> Errors { get; set; }
	}

	/// <summary>
	/// StatusCode is a non-nullable int, so an instance that is never given one holds 0.
	/// </summary>
	public class HeliosMessageRequestResponse
	{
		public string MessageIdentifier { get; set; }
		
		public string Message { get; set; }
		
		public int StatusCode { get; set; }
	}

	/// <summary>
	/// Cancel payloads pair the local reference number with DuplicateMrn and Reason; the CDS cancel
	/// variant has the same fields without BadgeCode.
	/// </summary>
	public class CancelCnsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string DuplicateMrn { get; set; }

		public string Reason { get; set; }

		public string TargetCspSystem { get; set; }

		public string BadgeCode { get; set; }
	}

	public class CancelCcsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string DuplicateMrn { get; set; }

		public string Reason { get; set; }

		public string TargetCspSystem { get; set; }

		public string BadgeCode { get; set; }
	}

	public class SendMcpDeclarationAmendmentPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string ReasonForAmendment { get; set; }

		public string TargetCspSystem { get; set; }

		public string BadgeCode { get; set; }
	}

	public class SendCnsDeclarationAmendmentPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string ReasonForAmendment { get; set; }

		public string TargetCspSystem { get; set; }

		public string BadgeCode { get; set; }
	}

	public class SendCcsukDeclarationAmendmentPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string ReasonForAmendment { get; set; }

		public string TargetCspSystem { get; set; }

		public string BadgeCode { get; set; }
	}

	/// <summary>
	/// Unlike the MCP, CNS and CCSUK amendment payloads, this one has no BadgeCode.
	/// </summary>
	public class SendCdsDeclarationAmendmentPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string ReasonForAmendment { get; set; }

		public string TargetCspSystem { get; set; }
	}

	/// <summary>
	/// The NCTS payloads carry only the local reference number and the target system: arrival here,
	/// and declaration and unloading remarks below.
	/// </summary>
	public class SendNctsArrivalPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string TargetCspSystem { get; set; }
	}

	public class SendNctsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string TargetCspSystem { get; set; }
	}

	public class SendCcsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }
		
		public string BadgeCode { get; set; }
		
		public string TargetCspSystem { get; set; }
	}

	public class SendCdsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string TargetCspSystem { get; set; }
	}

	public class SendCnsDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string BadgeCode { get; set; }

		public string TargetCspSystem { get; set; }
	}

	public class SendMcpDeclarationPayload
	{
		public string LocalReferenceNumber { get; set; }
		
		public string BadgeCode { get; set; }
		
		public string TargetCspSystem { get; set; }
	}

	public class SendGbDeclarationResponse
	{
		 public string Message { get; set; }
	}

	public class SendNctsUnloadingRemarksPayload
	{
		public string LocalReferenceNumber { get; set; }

		public string TargetCspSystem { get; set; }
	}

	public class FileUploadNotification
	{
		public string LocalReferenceNumber { get; set; }

        public string FileName { get; set; }

        public string UploadReference { get; set; }

        public string Details { get; set; }

        public string UploadStatus { get; set; }

        /// <summary>
        /// UploadStatusCode and StatusDate are value types, so an unset instance holds 0 and
        /// DateTime.MinValue rather than null.
        /// </summary>
        public int UploadStatusCode { get; set; }

        public DateTime StatusDate { get; set; }
	}
}
