/*
 * Response carrying safety and security document and certificate lookup entries in one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    public class GetSafetyAndSecurityDocumentCertificateLookupsResponse
    {
        /// <summary>
        /// No constructor sets this list, so it is null until assigned; readers should check for
        /// null before iterating.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<SafetyAndSecurityDocumentCertificateLookupDto> DocumentAndCertificates { get; set; }
    }
}
