/*
 * Fault contract carrying one entity identifier for the default external job reference type; it is
 * exposed only to the data contract serializer, not protobuf.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract]
    public class CannotDeleteDefaultExternalJobReferenceTypeFault
    {
        [DataMember]
        public EntityIdentifierDto DefaultExternalJobReferenceIdentifier { get; set; }
    }
}
