namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/SenderReference")]
public class senderReference {
    
    private senderReferenceSenderInformation senderInformationField;

    public string FileReference { get => senderInformation?.fileReference; }
    public officeMessageAddress OfficeMessageAddress { get => senderInformation?.Item as officeMessageAddress; }
    public identification ParticipantIdentification { get => senderInformation?.Item as identification; }
    
    [XmlElementAttribute(Order=0)]
    public senderReferenceSenderInformation senderInformation {
        get {
            return this.senderInformationField;
        }
        set {
            this.senderInformationField = value;
        }
    }
}
