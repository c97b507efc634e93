/*
 * Holds one accounting information entry as free text plus optional FWB data, readable by both
 * DataContractSerializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AccountingInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AccountingInformationId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string FreeText
        {
            get;
            set;
        }

        /// <summary>
        /// A null reference here is left out of the protobuf output rather than written.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public FwbDataApplicableDto FwbDataApplicable { get; set; }
    }
}
