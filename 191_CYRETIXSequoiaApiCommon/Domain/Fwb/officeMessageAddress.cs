namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/OfficeMessageAddress")]
public class officeMessageAddress {
    
    private string airportCodeField;
    
    private string officeFunctionDesignatorField;
    
    private string companyDesignatorField;
    
    [XmlElementAttribute(Order=0)]
    public string airportCode {
        get {
            return this.airportCodeField;
        }
        set {
            this.airportCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string officeFunctionDesignator {
        get {
            return this.officeFunctionDesignatorField;
        }
        set {
            this.officeFunctionDesignatorField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string companyDesignator {
        get {
            return this.companyDesignatorField;
        }
        set {
            this.companyDesignatorField = value;
        }
    }
}
