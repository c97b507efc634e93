/*
 * Holds the previous document class lookups returned by a lookup call. It can be serialized by
 * data contracts or by protobuf-net.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetPreviousDocumentClassLookupsResponse
    {
        /// <summary>
        /// Named PreviousDocumentCodes and sent as protobuf field 1; null until set.
        /// </summary>
        [DataMember()]
        [ProtoMember(1)]
        public IList<PreviousDocumentClassLookupDto> PreviousDocumentCodes { get; set; }
    }
}
