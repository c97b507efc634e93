/*
 * Response contract holding a single local reference number string, sent as a DataMember and as
 * protobuf field 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class IcsLocalReferenceNumberResponse
    {
        #region Data Members

        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        #endregion
    }
}
