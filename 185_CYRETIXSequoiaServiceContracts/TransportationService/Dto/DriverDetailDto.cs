/*
 * Describes a driver record, including the driver's photo as raw bytes, for transfer in both the
 * WCF data-contract and protobuf-net formats; it holds data only.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class DriverDetailDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid DriverDetailId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Name { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string DriverId { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string ContactNumber { get; set; }

		/// <summary>
		/// A null Photo array is left out of the protobuf payload and stays null when read back.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public byte[] Photo { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public bool IsActive { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string DefaultVehicle { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public Guid CreatedBy { get; set; }

		/// <summary>
		/// Members after CreatedBy take tags above 90. New tags must be unique so that existing
		/// payloads stay readable.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public string IdentificationType { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public string EmailAddress { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public string TransportCompany { get; set; }
	}
}
