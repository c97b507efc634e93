namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeSummary")]
public class chargeAmount {
    
    private double amountField;
    
    [XmlElementAttribute(Order=0)]
    public double amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
}
