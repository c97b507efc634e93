namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/CarriersExecution")]
public class awbIssueDetails {
    
    private string dayField;
    
    private string monthField;
    
    private string yearField;
    
    private string itemField;
    
    private ItemChoiceType4 itemElementNameField;
    
    [XmlElementAttribute(Order=0)]
    public string day {
        get {
            return this.dayField;
        }
        set {
            this.dayField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string month {
        get {
            return this.monthField;
        }
        set {
            this.monthField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string year {
        get {
            return this.yearField;
        }
        set {
            this.yearField = value;
        }
    }
    
    [XmlElementAttribute("airportCityCode", typeof(string), Order=3)]
    [XmlElementAttribute("place", typeof(string), Order=3)]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    [XmlIgnoreAttribute()]
    public ItemChoiceType4 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}
