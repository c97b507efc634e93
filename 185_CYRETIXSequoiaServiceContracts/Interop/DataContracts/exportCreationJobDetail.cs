namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    public class exportCreationJobDetail {
        
        private jobHeader jobField;
        
        private System.Collections.Generic.List<exportCreationJobDetailExportDeclarations> exportDeclarationsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public jobHeader job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exportDeclarations", Order=1)]
        public System.Collections.Generic.List<exportCreationJobDetailExportDeclarations> exportDeclarations {
            get {
                return this.exportDeclarationsField;
            }
            set {
                this.exportDeclarationsField = value;
            }
        }
    }
}
