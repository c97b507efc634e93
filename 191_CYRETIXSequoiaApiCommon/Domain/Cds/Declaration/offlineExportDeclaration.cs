namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/offlineExportDeclaration", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/offlineExportDeclaration", IsNullable=false)]
    public class offlineExportDeclaration {
        
        private string uniqueConsignmentReferenceField;
        
        private string jobReferenceField;
        
       [XmlElement(Order=0)]
        public string uniqueConsignmentReference {
            get {
                return this.uniqueConsignmentReferenceField;
            }
            set {
                this.uniqueConsignmentReferenceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
    }
}
