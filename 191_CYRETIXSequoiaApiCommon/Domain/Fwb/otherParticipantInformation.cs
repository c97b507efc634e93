namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/OtherParticipantInformation")]
public class otherParticipantInformation {
    
    private string nameField;
    
    private otherParticipantInformationParticipantInformation participantInformationField;
    
    [XmlElementAttribute(Order=0)]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public otherParticipantInformationParticipantInformation participantInformation {
        get {
            return this.participantInformationField;
        }
        set {
            this.participantInformationField = value;
        }
    }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="schemas.example/Sequoia/Fwb/OtherParticipantInformation")]
public class otherParticipantInformationParticipantInformation {
    
    private object itemField;
    
    private string fileReferenceField;
    
    [XmlElementAttribute("otherParticipantIdentification", typeof(identification), Order=0)]
    [XmlElementAttribute("otherParticipantOfficeMessageAddress", typeof(officeMessageAddress), Order=0)]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string fileReference {
        get {
            return this.fileReferenceField;
        }
        set {
            this.fileReferenceField = value;
        }
    }
}
