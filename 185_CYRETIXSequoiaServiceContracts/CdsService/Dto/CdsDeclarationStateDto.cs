/*
 * Reports where a declaration stands. It combines nullable milestone timestamps, a set of
 * independent boolean status flags, the latest status text and reference, a nested tax summary and
 * a list of errors. Each error can in turn carry additional information lists, so the whole error
 * tree travels inside this one object. Members carry the same number for DataContract order and
 * protobuf tag, so renumbering any of them breaks peers that read the old numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsDeclarationStateDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsDeclarationStateId { get; set; }

		/// <summary>
		/// Each milestone timestamp is nullable: null means the declaration has not reached that
		/// stage, not a default date.
		/// </summary>
		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public DateTime? Accepted { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public DateTime? Registered { get; set; }

		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public DateTime? Finalised { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public DateTime? Released { get; set; }

		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public DateTime? Departed { get; set; }

		[DataMember(Order = 70)]
		[ProtoMember(70)]
		public DateTime? Invalidated { get; set; }

		[DataMember(Order = 80)]
		[ProtoMember(80)]
		public DateTime? Cleared { get; set; }

		/// <summary>
		/// The flags are independent booleans; nothing here ties them to the timestamps above, so a
		/// flag and a timestamp can disagree if the sender sets them that way.
		/// </summary>
		[DataMember(Order = 90)]
		[ProtoMember(90)]
		public bool Locked { get; set; }

		[DataMember(Order = 100)]
		[ProtoMember(100)]
		public bool ActionRequired { get; set; }

		[DataMember(Order = 110)]
		[ProtoMember(110)]
		public bool Paused { get; set; }

		[DataMember(Order = 120)]
		[ProtoMember(120)]
		public bool HasErrors { get; set; }

		[DataMember(Order = 130)]
		[ProtoMember(130)]
		public bool DocumentaryCheckRequired { get; set; }

		[DataMember(Order = 140)]
		[ProtoMember(140)]
		public bool AmendmentSent { get; set; }

		[DataMember(Order = 150)]
		[ProtoMember(150)]
		public bool Simplified { get; set; }

		[DataMember(Order = 160)]
		[ProtoMember(160)]
		public bool PhysicalCheckRequired { get; set; }

		[DataMember(Order = 170)]
		[ProtoMember(170)]
		public bool CancellationSent { get; set; }

		[DataMember(Order = 180)]
		[ProtoMember(180)]
		public bool SupplementaryDeclarationRequired { get; set; }

		[DataMember(Order = 190)]
		[ProtoMember(190)]
		public bool DefraCheckRequired { get; set; }

		[DataMember(Order = 200)]
		[ProtoMember(200)]
		public bool RequiresPostClearanceAction { get; set; }

		[DataMember(Order = 210)]
		[ProtoMember(210)]
		public string DeclarationCdsStatusDescription { get; set; }

		[DataMember(Order = 220)]
		[ProtoMember(220)]
		public string MovementReferenceNumber { get; set; }

		/// <summary>
		/// The UTC suffix applies only to these two values; the milestone timestamps above carry no
		/// such marker.
		/// </summary>
		[DataMember(Order = 230)]
		[ProtoMember(230)]
		public DateTime? StatusDateTimeUtc { get; set; }

		[DataMember(Order = 240)]
		[ProtoMember(240)]
		public DateTime? ResponseDateTimeUtc { get; set; }

		[DataMember(Order = 250)]
		[ProtoMember(250)]
		public string LastNotificationMessageReceived { get; set; }

		/// <summary>
		/// Not created by the constructor, so it stays null until it is assigned or deserialized.
		/// </summary>
		[DataMember(Order = 260)]
		[ProtoMember(260)]
		public CdsDeclarationStateTaxDto Tax { get; set; }

		/// <summary>
		/// Each error holds its own AdditionalInformation list, forming a two-level tree under this
		/// state.
		/// </summary>
		[DataMember(Order = 270)]
		[ProtoMember(270)]
		public IList<CdsErrorDto> Errors { get; set; }


		/// <summary>
		/// Starts Errors as an empty list so code that creates the object can add to it at once.
		/// DataContractSerializer does not run constructors, so a deserialized instance can still
		/// have a null Errors if the element is absent.
		/// </summary>
		public CdsDeclarationStateDto()
		{
			Errors = new List<CdsErrorDto>();
		}
	}
}
