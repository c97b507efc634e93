namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/Identification")]
public class identification {
    
    private string participantIdentifierField;
    
    private string participantCodeField;
    
    private string airportCodeField;
    
    [XmlElementAttribute(Order=0)]
    public string participantIdentifier {
        get {
            return this.participantIdentifierField;
        }
        set {
            this.participantIdentifierField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string participantCode {
        get {
            return this.participantCodeField;
        }
        set {
            this.participantCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string airportCode {
        get {
            return this.airportCodeField;
        }
        set {
            this.airportCodeField = value;
        }
    }
}
