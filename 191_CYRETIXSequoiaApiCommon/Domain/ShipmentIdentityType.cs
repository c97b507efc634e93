using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ShipmentIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ShipmentIdentityType", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class shipmentIdentityType {
        
        private object itemField;

        public void SetShipmentReference(string shipmentReference)
        {
            Item = shipmentReference;
        }

        public void SetShipmentKey(string master, string house)
        {
            Item = new shipmentIdentityTypeShipmentKey
            {
                masterReference = master,
                houseReference = house
            };
        }

        public ShipmentIdentifierType IdentifierType
        {
            get
            {
                if (Item.GetType() == typeof(shipmentIdentityTypeShipmentKey))
                {
                    return ShipmentIdentifierType.Natural;
                }

                return ShipmentIdentifierType.ShipmentReference;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("shipmentKey", typeof(shipmentIdentityTypeShipmentKey), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("shipmentReference", typeof(string), Order=0)]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ShipmentIdentityType")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class shipmentIdentityTypeShipmentKey {
        
        private string masterReferenceField;
        
        private string houseReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string masterReference {
            get {
                return this.masterReferenceField;
            }
            set {
                this.masterReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string houseReference {
            get {
                return this.houseReferenceField;
            }
            set {
                this.houseReferenceField = value;
            }
        }
    }
}
