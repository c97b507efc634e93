/*
 * Describes one header-level tax payment: assessed and paid amounts, due date, payment reference
 * and the obligation references it settles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsHeaderLevelTaxDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsHeaderLevelTaxId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public decimal PaymentTaxAssessedAmount { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public decimal PaymentAmount { get; set; }

		/// <summary>
		/// Non-nullable, so an unset due date is DateTime.MinValue rather than null.
		/// </summary>
		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public DateTime PaymentDueDate { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string PaymentReference { get; set; }

		/// <summary>
		/// Unlike the lists in the sibling DTOs, this one has no constructor to create it, so it is
		/// null until it is assigned or deserialized.
		/// </summary>
		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public IList<string> ObligationReferences { get; set; }
	}
}
