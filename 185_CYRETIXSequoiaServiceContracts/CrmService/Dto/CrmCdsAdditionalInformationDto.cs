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
	public class CrmCdsAdditionalInformationDto
	{
		/// <summary>
		/// Gets or sets id.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid CrmCdsAdditionalInformationId { get; set; }

		/// <summary>
		/// Gets or sets account.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public EntityIdentifierDto Account { get; set; }

		/// <summary>
		/// Gets or sets record description.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public string RecordDescription { get; set; }

		/// <summary>
		/// Gets or sets code.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public string Code { get; set; }

		/// <summary>
		/// Gets or sets description.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets procedure code.
		/// </summary>
		[DataMember]
		[ProtoMember(60)]
		public string ProcedureCode { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 1.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public string AdditionalProcedureCode1 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 2.
		/// </summary>
		[DataMember]
		[ProtoMember(80)]
		public string AdditionalProcedureCode2 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 3.
		/// </summary>
		[DataMember]
		[ProtoMember(90)]
		public string AdditionalProcedureCode3 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 4.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public string AdditionalProcedureCode4 { get; set; }

		/// <summary>
		/// Gets or sets additional procedure code 5.
		/// </summary>
		[DataMember]
		[ProtoMember(110)]
		public string AdditionalProcedureCode5 { get; set; }

		/// <summary>
		/// Gets or sets auto insert into declaration.
		/// </summary>
		[DataMember]
		[ProtoMember(120)]
		public bool AutoInsertIntoDeclaration { get; set; }
	}
}
