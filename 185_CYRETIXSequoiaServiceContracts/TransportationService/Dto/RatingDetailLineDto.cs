/*
 * One rating line with pieces, weights, charge, rate, total, commodity, unit and weight class
 * code. Every amount is a nullable decimal, so null marks a missing amount.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class RatingDetailLineDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid RatingDetailLineId { get; set; }

		/// <summary>
		/// Pieces is text here, while RatingDetailDto.TotalPieces is int?, so summing lines needs a
		/// parse.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public string Pieces { get; set; }

		/// <summary>
		/// The WCF data member name defaults to the property name. Renaming this property changes
		/// that name, while the protobuf tag 30 would still match.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public decimal? ChargableWeight { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public decimal? Charge { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string Commodity { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public decimal? GrossWeight { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public decimal? RatePerKilo { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public decimal? Total { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string UnitOfMeasure { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string WeightClassCode { get; set; }
	}
}
