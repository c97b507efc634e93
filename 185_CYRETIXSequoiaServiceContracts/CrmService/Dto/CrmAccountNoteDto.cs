using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CrmAccountNoteDto
	{
		/// <summary>
		/// Gets or sets crm account note id.
		/// </summary>
		[DataMember]
		[ProtoMember(10)] 
		public Guid CrmAccountNoteId { get; set; }

		/// <summary>
		/// Gets or sets alert level.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public AccountNoteAlertLevel AlertLevel { get; set; }

		/// <summary>
		/// Gets or sets account name.
		/// </summary>
		[DataMember]
		[ProtoMember(30)] 
		public string AccountName { get; set; }

		/// <summary>
		/// Gets or sets client note.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public string ClientNote { get; set; }
	}
}
