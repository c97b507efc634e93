/*
 * Request carrying the string key whose serial number is reset, as a data member and as protobuf
 * field 10.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ResetSerialNumberRequest
    {
        #region Data Contracts
        [DataMember]
        [ProtoMember(10)]
        public string Key { get; set; }
        #endregion
    }
}
