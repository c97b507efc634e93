namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/SalesIncentiveInformation")]
public class salesIncentiveInformation {
    
    private double chargeAmountField;
    
    private string cassIndicatorField;
    
    [XmlElementAttribute(Order=0)]
    public double chargeAmount {
        get {
            return this.chargeAmountField;
        }
        set {
            this.chargeAmountField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string cassIndicator {
        get {
            return this.cassIndicatorField;
        }
        set {
            this.cassIndicatorField = value;
        }
    }
}
