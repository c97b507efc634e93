using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsTransitStatus")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsTransitStatus", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class nctsTransitStatus {
        
        private string itemField;
        
        private NctsTransitStatusItemChoiceType itemElementNameField;

        public string LocalReferenceNumber {
            get {
                if(ItemElementName != NctsTransitStatusItemChoiceType.localReferenceNumber)
                    return null;
                else
                    return Item;
            }
        }

        public string MovementReferenceNumber {
            get {
                if(ItemElementName != NctsTransitStatusItemChoiceType.movementReferenceNumber)
                    return null;
                else 
                    return Item;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("localReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("movementReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NctsTransitStatusItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
