/*
 * Identifies the unit load device of a rate line by type, serial number and owner code, each an
 * unchecked string.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailLineUldNumberDto
    {
        /// <summary>
        /// Guid key, Guid.Empty when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailLineUldNumberId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string UldType
        {
            get;
            set;
        }

        /// <summary>
        /// A string, so leading zeros are kept.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string UldSerialNumber
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public string UldOwnerCode
        {
            get;
            set;
        }
    }
}
