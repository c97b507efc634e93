/*
 * Request carrying a search hash string, sent as a data member and as protobuf field 10.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[DataContract] 
	[ProtoContract]
	public class GetQuasalixSupervisingOfficesBySearchHashRequest
	{
		[DataMember]
		[ProtoMember(10)] 		
		public string SearchHash{ get; set; }
	}
}
