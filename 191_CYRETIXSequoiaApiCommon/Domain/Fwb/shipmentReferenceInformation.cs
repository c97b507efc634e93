namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ShipmentReferenceInformation")]
public class shipmentReferenceInformation {
    
    private string referenceNumberField;
    
    private string[] supplementaryShipmentInformationField;
    
    [XmlElementAttribute(Order=0)]
    public string referenceNumber {
        get {
            return this.referenceNumberField;
        }
        set {
            this.referenceNumberField = value;
        }
    }
    
    [XmlElementAttribute("supplementaryShipmentInformation", Order=1)]
    public string[] supplementaryShipmentInformation {
        get {
            return this.supplementaryShipmentInformationField;
        }
        set {
            this.supplementaryShipmentInformationField = value;
        }
    }
}
