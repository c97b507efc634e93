/*
 * Groups a list of free-text information lines under one error entry, carried as a child of
 * CdsErrorDto.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsErrorAdditionalInformationDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsErrorAdditionalInformationId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public IList<string> Information { get; set; }

		/// <summary>
		/// Ensures Information is never null for instances built in code; an empty list and a
		/// missing one look the same on the protobuf wire.
		/// </summary>
		public CdsErrorAdditionalInformationDto()
		{
			Information = new List<string>();
		}
	}
}
