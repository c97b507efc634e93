using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto
	{
		/// <summary>
		/// Gets or sets id.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid CrmCdsDocumentCertificateAuthorisationAdditionalReferenceId { get; set; }

		/// <summary>
		/// Gets or sets account.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public EntityIdentifierDto Account { get; set; }

		/// <summary>
		/// Gets or sets description.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets type.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public string Type { get; set; }

		/// <summary>
		/// Gets or sets status.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public string Status { get; set; }

		/// <summary>
		/// Gets or sets reference.
		/// </summary>
		[DataMember]
		[ProtoMember(60)]
		public string Reference { get; set; }

		/// <summary>
		/// Gets or sets unit.
		/// </summary>
		[DataMember]
		[ProtoMember(65)]
		public string Unit { get; set; }

		/// <summary>
		/// Gets or sets quantity.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public decimal? Quantity { get; set; }

		/// <summary>
		/// Gets or sets validity date.
		/// </summary>
		[DataMember]
		[ProtoMember(80)]
		public DateTime? ValidityDate { get; set; }

		/// <summary>
		/// Gets or sets issuing authority.
		/// </summary>
		[DataMember]
		[ProtoMember(85)]
		public string IssuingAuthority { get; set; }

		/// <summary>
		/// Gets or sets reason.
		/// </summary>
		[DataMember]
		[ProtoMember(90)]
		public string Reason { get; set; }

		/// <summary>
		/// Gets or sets procedure code.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public string ProcedureCode { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 1.
		/// </summary>
		[DataMember]
		[ProtoMember(110)]
		public string AdditionalProcedureCode1 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 2.
		/// </summary>
		[DataMember]
		[ProtoMember(120)]
		public string AdditionalProcedureCode2 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 3.
		/// </summary>
		[DataMember]
		[ProtoMember(130)]
		public string AdditionalProcedureCode3 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 4.
		/// </summary>
		[DataMember]
		[ProtoMember(140)]
		public string AdditionalProcedureCode4 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 5.
		/// </summary>
		[DataMember]
		[ProtoMember(150)]
		public string AdditionalProcedureCode5 { get; set; }

		/// <summary>
		/// Gets or sets auto insert into declaration.
		/// </summary>
		[DataMember]
		[ProtoMember(160)]
		public bool AutoInsertIntoDeclaration { get; set; }

		/// <summary>
		/// Gets or sets auth holder type.
		/// </summary>
		[DataMember]
		[ProtoMember(170)]
		public string AuthorisationHolderType { get; set; }

		/// <summary>
		/// Gets or sets auth holder number.
		/// </summary>
		[DataMember]
		[ProtoMember(180)]
		public string AuthorisationHolderNumber { get; set; }
	}
}
