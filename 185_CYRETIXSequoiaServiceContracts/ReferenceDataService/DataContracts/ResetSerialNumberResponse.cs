/*
 * Empty response for both serializers; a reset returns no data.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class ResetSerialNumberResponse
	{
        #region EmptyBody
        #endregion
    }
}
