/*
 * Sets the ICS code on one declaration part, found by UCR and part number strings; all three
 * fields are null unless sent.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateDeclarationIcsCodeRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string IcsCode { get; set; }
    }
}
