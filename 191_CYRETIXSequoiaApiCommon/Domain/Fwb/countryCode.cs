namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/OtherControlInformation")]
public class countryCode {
    
    private string isoCountryCodeField;
    
    [XmlElementAttribute(Order=0)]
    public string isoCountryCode {
        get {
            return this.isoCountryCodeField;
        }
        set {
            this.isoCountryCodeField = value;
        }
    }
}
