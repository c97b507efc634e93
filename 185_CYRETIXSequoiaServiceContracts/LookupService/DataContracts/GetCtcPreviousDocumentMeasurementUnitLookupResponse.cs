/*
 * Response holding CTC previous document measurement unit lookup results as one list under
 * protobuf tag 10.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [System.Runtime.Serialization.DataContract]
    [ProtoContract]
    public class GetCtcPreviousDocumentMeasurementUnitLookupResponse
    {
        /// <summary>
        /// No constructor fills this list, so it is null until assigned, and an empty list sent
        /// over protobuf comes back as null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoMember(10)]
        public IList<CtcPreviousDocumentMeasurementUnitLookupDto> CtcPreviousDocumentMeasurementUnitLookup { get; set; }
    }
}
