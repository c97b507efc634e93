namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="schemas.example/Sequoia/Fwb/SenderReference")]
public class senderReferenceSenderInformation {
    
    private object itemField;
    
    private string fileReferenceField;
    
    [XmlElementAttribute("senderIdentification", typeof(identification), Order=0)]
    [XmlElementAttribute("senderOfficeMessageAddress", typeof(officeMessageAddress), Order=0)]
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
