namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public class chargeDeclarations {
    
    private string isoCurrencyCodeField;
    
    private string chargeCodeField;
    
    private prepaidCollectChargeDeclarations prepaidCollectChargeDeclarationsField;
    
    private valueForCarriageDeclaration valueForCarriageDeclarationField;
    
    private valueForCustomsDeclaration valueForCustomsDeclarationField;

    private valueForInsuranceDeclaration valueForInsuranceDeclarationField;

    public decimal? valueForCarriage
    {
        get {
            if (valueForCarriageDeclaration?.Item is double)
                return Convert.ToDecimal((double)valueForCarriageDeclaration.Item);
            return null;
        }
    }

    public decimal? valueForCustoms
    {
        get {
            if (valueForCustomsDeclaration?.Item is double)
                return Convert.ToDecimal((double)valueForCustomsDeclaration.Item);
            return null;
        }
    }

    public decimal? valueForInsurance
    {
        get {
            if (valueForInsuranceDeclaration?.Item is double)
                return Convert.ToDecimal((double)valueForInsuranceDeclaration.Item);
            return null;
        }
    }
    
    [XmlElementAttribute(Order=0)]
    public string isoCurrencyCode {
        get {
            return this.isoCurrencyCodeField;
        }
        set {
            this.isoCurrencyCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string chargeCode {
        get {
            return this.chargeCodeField;
        }
        set {
            this.chargeCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public prepaidCollectChargeDeclarations prepaidCollectChargeDeclarations {
        get {
            return this.prepaidCollectChargeDeclarationsField;
        }
        set {
            this.prepaidCollectChargeDeclarationsField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public valueForCarriageDeclaration valueForCarriageDeclaration {
        get {
            return this.valueForCarriageDeclarationField;
        }
        set {
            this.valueForCarriageDeclarationField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public valueForCustomsDeclaration valueForCustomsDeclaration {
        get {
            return this.valueForCustomsDeclarationField;
        }
        set {
            this.valueForCustomsDeclarationField = value;
        }
    }

    [XmlElementAttribute(Order=5)]
    public valueForInsuranceDeclaration valueForInsuranceDeclaration {
        get {
            return this.valueForInsuranceDeclarationField;
        }
        set {
            this.valueForInsuranceDeclarationField = value;
        }
    }
}
