/*
 * Response listing the supervising offices that match a search hash, as protobuf field 10. The
 * constructor assigns an empty list, so a new response holds no null list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[DataContract] 
	[ProtoContract]
	public class GetQuasalixSupervisingOfficesBySearchHashResponse
	{

	    public GetQuasalixSupervisingOfficesBySearchHashResponse()
	    {
	        QuasalixSupervisingOffices = new List<QuasalixSupervisingOfficeDto>();
	    }

		[DataMember] 
		[ProtoMember(10)]
		public IList<QuasalixSupervisingOfficeDto> QuasalixSupervisingOffices{ get; set; }
	}
}
