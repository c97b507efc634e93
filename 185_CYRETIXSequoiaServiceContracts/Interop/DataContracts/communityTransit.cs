namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("communityTransit", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class communityTransit {
        
        private string communityTransitCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string communityTransitCode {
            get {
                return this.communityTransitCodeField;
            }
            set {
                this.communityTransitCodeField = value;
            }
        }
    }
}
