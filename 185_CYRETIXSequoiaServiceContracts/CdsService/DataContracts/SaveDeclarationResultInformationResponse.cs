/*
 * Response wrapping one save result information DTO; the property name differs from the class
 * name, and DataMember uses the property name.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveDeclarationResultInformationResponse
    {
        /// <summary>
        /// Null when nothing is assigned.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CdsSaveDeclarationResultInformationDto SaveCdsDeclarationResponse { get; set; }
    }
}
