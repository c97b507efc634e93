using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    [DataContract]
    [ProtoContract]
	public class CrmDocumentDto
	{
		/// <summary>
		/// Gets or sets document id.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid CrmDocumentId { get; set; }

		/// <summary>
		/// Gets or sets account.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public AccountDto Account { get; set; }

		/// <summary>
		/// Gets or sets document lookup.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public DocumentCodeLookupDto DocumentCodeLookup { get; set; }

		/// <summary>
		/// Gets or sets document status lookup.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public DocumentStatusLookupDto DocumentStatusLookup { get; set; }

		/// <summary>
		/// Gets or sets description.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets part.
		/// </summary>
		[DataMember]
		[ProtoMember(60)]
		public string Part { get; set; }

		/// <summary>
		/// Gets or sets quantity.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public decimal? Quantity { get; set; }

		/// <summary>
		/// Gets or sets reference.
		/// </summary>
		[DataMember]
		[ProtoMember(80)]
		public string Reference { get; set; }

		/// <summary>
		/// Gets or sets reason.
		/// </summary>
		[DataMember]
		[ProtoMember(90)]
		public string Reason { get; set; }

		/// <summary>
		/// Gets or sets cpc code.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public string CpcCode { get; set; }

        /// <summary>
        /// Gets or sets automatic add to declaration.
		/// </summary>
		[DataMember]
		[ProtoMember(1100)]
		public bool AutomaticAddToDeclaration { get; set; }
	}
}
