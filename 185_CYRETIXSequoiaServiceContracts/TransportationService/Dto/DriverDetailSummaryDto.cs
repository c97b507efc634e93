/*
 * Holds a lighter driver record than DriverDetailDto, without photo, identification type, email or
 * transport company. Its tags are numbered independently, so tag 50 here is IsActive while in
 * DriverDetailDto it is Photo.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class DriverDetailSummaryDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid DriverDetailSummaryId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Name { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string DriverId { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string ContactNumber { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public bool IsActive { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string DefaultVehicle { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public Guid CreatedBy { get; set; }
	}
}
