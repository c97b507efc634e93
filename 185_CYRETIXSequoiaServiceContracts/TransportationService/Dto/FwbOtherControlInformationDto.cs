/*
 * Groups a list of regulatory control information entries under one identifier. The constructor
 * starts the list empty, so a new instance can be added to without a null check.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FwbOtherControlInformationDto
	{
		#region Constructor
		public FwbOtherControlInformationDto()
		{
			RegulatoryControlInformation = new List<FwbRegulatoryControlInformationDto>();
		}
		#endregion Constructor

		[DataMember]
		[ProtoMember(10)]
		public Guid OtherControlInformationFwbDataId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public IList<FwbRegulatoryControlInformationDto> RegulatoryControlInformation { get; set; }
	}
}
