namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/sendIcs2EnsDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute("sendIcs2EnsDeclaration", Namespace="cyretix.org.uk/Sequoia/ics2/sendIcs2EnsDeclaration", IsNullable=false)]
    public partial class sendIcs2EnsDeclaration {
        
        private string localReferenceNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
    }
}
