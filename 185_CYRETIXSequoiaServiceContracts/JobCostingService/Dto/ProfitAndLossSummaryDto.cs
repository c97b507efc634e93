/*
 * Holds one row of a profit-and-loss summary, keyed by a job costing header. The row has an
 * optional parent, reference, customer and routing strings, five nullable money totals and a state
 * string. Every member is a flat value or Guid, so a list of rows can be sent without nested
 * lookup objects.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
	[DataContract]
    [ProtoContract]
	public class ProfitAndLossSummaryDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid JobCostingHeaderId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public Guid? ParentId { get; set; }

		/// <summary>
		/// ParentType carries tag 35 but is declared before Type, which has tag 30. protobuf-net
		/// writes fields in tag order, and the data-contract serializer, with no Order set, writes
		/// members alphabetically. So declaration order affects neither wire format.
		/// </summary>
		[DataMember]
        [ProtoMember(35)]
		public string ParentType { get; set; }

		[DataMember]
        [ProtoMember(30)]
		public string Type { get; set; }

		[DataMember]
        [ProtoMember(40)]
		public string Mode { get; set; }

		[DataMember]
        [ProtoMember(45)]
		public string Reference { get; set; }

		[DataMember]
        [ProtoMember(50)]
		public string ConsolidationReference { get; set; }

		[DataMember]
        [ProtoMember(60)]
		public string CustomerName { get; set; }

		[DataMember]
        [ProtoMember(65)]
		public string CustomerShortCode { get; set; }

		[DataMember]
        [ProtoMember(70)]
		public string Master { get; set; }


		[DataMember]
        [ProtoMember(80)]
		public string House { get; set; }


		[DataMember]
        [ProtoMember(90)]
		public string Split { get; set; }

		[DataMember]
        [ProtoMember(100)]
		public string Origin { get; set; }


		[DataMember]
        [ProtoMember(110)]
		public string Destination { get; set; }

		[DataMember]
        [ProtoMember(120)]
		public decimal? Accruals { get; set; }

		[DataMember]
        [ProtoMember(130)]
		public decimal? ActualCosts { get; set; }

		[DataMember]
        [ProtoMember(140)]
		public decimal? OutstandingSales { get; set; }

		[DataMember]
        [ProtoMember(150)]
		public decimal? InvoicedSales { get; set; }

		/// <summary>
		/// ProfitLoss is sent as given and is not derived here from the other totals. Each total is
		/// nullable, so null and 0 arrive as different values.
		/// </summary>
		[DataMember]
        [ProtoMember(160)]
		public decimal? ProfitLoss { get; set; }

		[DataMember]
        [ProtoMember(170)]
		public string State { get; set; }

		[DataMember]
        [ProtoMember(180)]
		public DateTime CreatedOn { get; set; }
	}
}
