namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("oceanShipment", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class oceanShipment {
        
        private oceanCarrier oceanCarrierField;
        
        private string voyageField;
        
        private string vesselField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public oceanCarrier oceanCarrier {
            get {
                return this.oceanCarrierField;
            }
            set {
                this.oceanCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string voyage {
            get {
                return this.voyageField;
            }
            set {
                this.voyageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vessel {
            get {
                return this.vesselField;
            }
            set {
                this.vesselField = value;
            }
        }
    }
}
