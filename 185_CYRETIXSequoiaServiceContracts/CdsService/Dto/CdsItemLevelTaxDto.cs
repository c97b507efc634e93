/*
 * Groups the duty and VAT lines for one goods item, keyed by item number, inside the tax details.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsItemLevelTaxDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsItemLevelTaxId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public int ItemNumber { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public IList<CdsMessageDutyVatDto> DutyVat { get; set; }


		/// <summary>
		/// Starts DutyVat empty so code that builds an item can add lines directly; the element
		/// type's definition is outside this file.
		/// </summary>
		public CdsItemLevelTaxDto()
		{
			DutyVat = new List<CdsMessageDutyVatDto>();
		}
	}
}
