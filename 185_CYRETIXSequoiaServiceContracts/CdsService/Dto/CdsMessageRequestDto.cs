/*
 * Describes a request submission: who submitted it and when, an optional deletion reason, movement
 * reference numbers, and validation result lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsMessageRequestDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsMessageRequestId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string SubmittedBy { get; set; }

		/// <summary>
		/// Non-nullable, so a request never submitted reads as DateTime.MinValue rather than null.
		/// </summary>
		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public DateTime SubmittedOn { get; set; }

		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public string ReasonForDeletion { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string SupersedingMovementReferenceNumber { get; set; }

		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public string DeclarationMovementReferenceNumber { get; set; }

		[DataMember(Order = 70)]
		[ProtoMember(70)]
		public IList<string> HeliosValidationResults { get; set; }


		/// <summary>
		/// Starts the validation results as an empty list so callers can append;
		/// DataContractSerializer skips constructors, so a deserialized instance may still hold
		/// null here.
		/// </summary>
		public CdsMessageRequestDto()
		{
			HeliosValidationResults = new List<string>();
		}
	}
}
