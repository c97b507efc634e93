/*
 * Request message sending a transfer batch together with the sales and cost identifiers to
 * transfer. The constructor starts both lists empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class TransferSalesToAccountingSystemRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public TransferBatchDto BatchToTransfer { get; set; }

		/// <summary>
		/// Tags 20 and 30 are fixed on the wire; swapping them would make protobuf-net mix up sales
		/// and cost identifiers.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public IList<Guid> SalesIdsToTransfer { get; set; }
	
		[DataMember]
		[ProtoMember(30)]
		public IList<Guid> CostsIdsToTransfer { get; set; }

		public TransferSalesToAccountingSystemRequest()
		{
			SalesIdsToTransfer = new List<Guid>();
			CostsIdsToTransfer = new List<Guid>();
		}
	}
}
