/*
 * Request message selecting sales invoices by a date range and a list of status lookups. Both
 * dates are nullable, and the constructor starts the status list empty.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetSalesInvoicesRequest
	{
		/// <summary>
		/// Nullable, so a caller can send either bound alone or neither.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public DateTime? DateFrom { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public DateTime? DateTo { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public IList<JobCostingSalesInvoiceStatusLookupDto> MatchingStatuses { get; set; }

		public GetSalesInvoicesRequest()
		{
			MatchingStatuses = new List<JobCostingSalesInvoiceStatusLookupDto>();
		}
	}
}
