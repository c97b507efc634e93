/*
 * Rating block for an air waybill: free text, eleven fixed rating line slots, totals and an
 * FwbDataApplicableDto. The lines are numbered properties rather than a list, so the type fixes
 * the slot count, and an unused slot stays null.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class RatingDetailDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid AirWaybillRatingId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string FreeText { get; set; }

		/// <summary>
		/// Slots RatingDetail1 to RatingDetail11 use tags 30 to 130 in steps of 10. A twelfth slot
		/// would need a tag outside 30–170, because tags 140 to 170 already belong to the totals
		/// and FwbDataApplicable.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public RatingDetailLineDto RatingDetail1 { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public RatingDetailLineDto RatingDetail2 { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public RatingDetailLineDto RatingDetail3 { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public RatingDetailLineDto RatingDetail4 { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public RatingDetailLineDto RatingDetail5 { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public RatingDetailLineDto RatingDetail6 { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public RatingDetailLineDto RatingDetail7 { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public RatingDetailLineDto RatingDetail8 { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public RatingDetailLineDto RatingDetail9 { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public RatingDetailLineDto RatingDetail10 { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public RatingDetailLineDto RatingDetail11 { get; set; }

		/// <summary>
		/// The totals are nullable, so null rather than zero means no value was given. Nothing in
		/// this type computes them from the lines.
		/// </summary>
		[DataMember]
		[ProtoMember(140)]
		public int? TotalPieces { get; set; }

		[DataMember]
		[ProtoMember(150)]
		public decimal? TotalGrossWeight { get; set; }

		[DataMember]
		[ProtoMember(160)]
		public decimal? TotalRateLineTotal { get; set; }

		[DataMember]
		[ProtoMember(170)]
		public FwbDataApplicableDto FwbDataApplicable { get; set; }
	}
}
