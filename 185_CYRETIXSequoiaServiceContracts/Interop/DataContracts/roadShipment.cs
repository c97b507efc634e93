namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("roadShipment", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class roadShipment {
        
        private string vehicleRegField;
        
        private string trailerNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vehicleReg {
            get {
                return this.vehicleRegField;
            }
            set {
                this.vehicleRegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string trailerNumber {
            get {
                return this.trailerNumberField;
            }
            set {
                this.trailerNumberField = value;
            }
        }
    }
}
