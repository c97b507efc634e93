namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/AwbConsignmentDetails")]
public class awbConsignmentDetails {
    
    private string airlinePrefixField;
    
    private string awbSerialNumberField;
    
    private string airportCodeOfOriginField;
    
    private string airportCodeOfDestinationField;
    
    private int numberOfPiecesField;
    
    private string weightCodeField;
    
    private float weightField;
    
    private string volumeCodeField;
    
    private float volumeAmountField;
    
    private bool volumeAmountFieldSpecified;
    
    private int densityGroupField;
    
    private bool densityGroupFieldSpecified;
    
    [XmlElementAttribute(Order=0)]
    public string airlinePrefix {
        get {
            return this.airlinePrefixField;
        }
        set {
            this.airlinePrefixField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public string awbSerialNumber {
        get {
            return this.awbSerialNumberField;
        }
        set {
            this.awbSerialNumberField = value;
        }
    }
    
    [XmlElementAttribute(Order=2)]
    public string airportCodeOfOrigin {
        get {
            return this.airportCodeOfOriginField;
        }
        set {
            this.airportCodeOfOriginField = value;
        }
    }
    
    [XmlElementAttribute(Order=3)]
    public string airportCodeOfDestination {
        get {
            return this.airportCodeOfDestinationField;
        }
        set {
            this.airportCodeOfDestinationField = value;
        }
    }
    
    [XmlElementAttribute(Order=4)]
    public int numberOfPieces {
        get {
            return this.numberOfPiecesField;
        }
        set {
            this.numberOfPiecesField = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public string weightCode {
        get {
            return this.weightCodeField;
        }
        set {
            this.weightCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=6)]
    public float weight {
        get {
            return this.weightField;
        }
        set {
            this.weightField = value;
        }
    }
    
    [XmlElementAttribute(Order=7)]
    public string volumeCode {
        get {
            return this.volumeCodeField;
        }
        set {
            this.volumeCodeField = value;
        }
    }
    
    [XmlElementAttribute(Order=8)]
    public float volumeAmount {
        get {
            return this.volumeAmountField;
        }
        set {
            this.volumeAmountField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool volumeAmountSpecified {
        get {
            return this.volumeAmountFieldSpecified;
        }
        set {
            this.volumeAmountFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(Order=9)]
    public int densityGroup {
        get {
            return this.densityGroupField;
        }
        set {
            this.densityGroupField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool densityGroupSpecified {
        get {
            return this.densityGroupFieldSpecified;
        }
        set {
            this.densityGroupFieldSpecified = value;
        }
    }
}
