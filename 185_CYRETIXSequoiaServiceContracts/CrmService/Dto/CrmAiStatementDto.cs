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
	public class CrmAiStatementDto
	{
		/// <summary>
		/// Gets or sets ai statement id.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid CrmAiStatementId { get; set; }

		/// <summary>
		/// Gets or sets account.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public AccountDto Account { get; set; }

		/// <summary>
		/// Gets or sets ai statement code lookup.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public AiStatementCodeLookupDto AiStatementCodeLookup { get; set; }

		/// <summary>
		/// Gets or sets ai statement text.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public string AiStatementText { get; set; }

		/// <summary>
		/// Gets or sets cpc code.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public string CpcCode { get; set; }

        /// <summary>
		/// Gets or sets automatic add to declaration.
		/// </summary>
		[DataMember]
		[ProtoMember(60)]
        public bool AutomaticAddToDeclaration { get; set; }
	}
}
