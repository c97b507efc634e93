namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/CCChargesInDestinationCurrency")]
public class ccChargesInDestinationCurrency {
    
    private destinationCurrency destinationCurrencyField;
    
    private currencyConversionRate currencyConversionRateField;
    
    private innerCCChargesInDestinationCurrency ccChargesInDestinationCurrency1Field;
    
    private chargesAtDestination chargesAtDestinationField;
    
    private totalCollectCharges totalCollectChargesField;
    
    [XmlElementAttribute(Order=0)]
    public destinationCurrency destinationCurrency {
        get {
            return this.destinationCurrencyField;
        }
        set {
            this.destinationCurrencyField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public currencyConversionRate currencyConversionRate {
        get {
            return this.currencyConversionRateField;
        }
        set {
            this.currencyConversionRateField = value;
        }
    }
    
    [XmlElementAttribute("ccChargesInDestinationCurrency", Order=2)]
    public innerCCChargesInDestinationCurrency ccChargesInDestinationCurrency1 {
        get {
            return this.ccChargesInDestinationCurrency1Field;
        }
        set {
            this.ccChargesInDestinationCurrency1Field = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public chargesAtDestination chargesAtDestination {
        get {
            return this.chargesAtDestinationField;
        }
        set {
            this.chargesAtDestinationField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public totalCollectCharges totalCollectCharges {
        get {
            return this.totalCollectChargesField;
        }
        set {
            this.totalCollectChargesField = value;
        }
    }
}
