/*
 * Empty response for both serializers; an update returns no data.
 */
using ProtoBuf;

using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[DataContract] 
	[ProtoContract]
	public class UpdateQuasalixSupervisingOfficeResponse
	{
        #region EmptyBody	
		#endregion
	}
}
