using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=false)]
    public class exportCreation {
        
        private shipment shipmentField;
        
        private consolidation consolidationField;
        
        private exportCreationJobDetail jobDetailField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public shipment shipment {
            get {
                return this.shipmentField;
            }
            set {
                this.shipmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public consolidation consolidation {
            get {
                return this.consolidationField;
            }
            set {
                this.consolidationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public exportCreationJobDetail jobDetail {
            get {
                return this.jobDetailField;
            }
            set {
                this.jobDetailField = value;
            }
        }
    }

    
}
