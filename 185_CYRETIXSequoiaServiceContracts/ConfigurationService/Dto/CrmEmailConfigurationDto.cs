/*
 * A serialisable DTO that carries CRM email settings: the sender address, the standard body text
 * and the signature, with the SMTP settings nested as their own DTO. It is marked for both WCF
 * data-contract serialisation and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
  [DataContract]
  [ProtoContract]
  public class CrmEmailConfigurationDto
  {
    /// <summary>
    /// Each ProtoMember number is the protobuf wire tag for its property; renumbering a tag breaks
    /// reading data written under the old number.
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public Guid CrmEmailConfigurationId { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public string SenderEmailAddress { get; set; }

    [DataMember]
    [ProtoMember(30)]
    public string StandardEmailBodyText { get; set; }

    [DataMember]
    [ProtoMember(40)]
    public string EmailSignatureRichText { get; set; }

    [DataMember]
    [ProtoMember(50)]
    public SmtpConfigurationDto SmtpConfiguration { get; set; }
  }
}
