/*
 * Represents one declaration error as a message plus a list of additional-information groups;
 * CdsDeclarationStateDto holds a list of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsErrorDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsErrorId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string ErrorMessage { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public IList<CdsErrorAdditionalInformationDto> AdditionalInformation { get; set; }


		/// <summary>
		/// Creates an empty AdditionalInformation list so callers can append without a null check;
		/// DataContractSerializer bypasses this constructor on deserialization.
		/// </summary>
		public CdsErrorDto()
		{
			AdditionalInformation = new List<CdsErrorAdditionalInformationDto>();
		}
	}
}
