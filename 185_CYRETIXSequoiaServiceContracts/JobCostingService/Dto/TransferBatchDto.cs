/*
 * Describes a batch that sends costs and/or sales to an accounting system. It holds status,
 * reference, file location, which sides to send, a date window, roll-up flags and the batch's
 * history entries. The constructor starts the history as an empty list, which the data-contract
 * serializer bypasses on deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
	[DataContract]
    [ProtoContract]
	public class TransferBatchDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid TransferBatchId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public TransferBatchStatusLookupDto TransferBatchStatus { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string BatchReference { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public AccountingSystemLookupDto AccountingSystem { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string TransferFileLocation { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public bool TransferCosts { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public bool TransferSales { get; set; }

		/// <summary>
		/// DateFrom is nullable while DateTo is required, so the window can be open at its start
		/// but always has an end. Nothing here checks that DateFrom precedes DateTo.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public DateTime? DateFrom { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public DateTime DateTo { get; set; }

        [DataMember]
        [ProtoMember(113)]
        public bool RollUpCostsByNominalCode { get; set; }

        [DataMember]
        [ProtoMember(117)]
        public bool RollUpSalesByNominalCode { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public IList<TransferBatchHistoryDto> TransferBatchHistory { get; set; }

		public TransferBatchDto()
		{
			TransferBatchHistory = new List<TransferBatchHistoryDto>();
		}
	}
}
