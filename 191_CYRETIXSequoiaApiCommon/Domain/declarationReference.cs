using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationResponseRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationResponseRequest", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class declarationReference {
        private object itemField;

        public void AddDeclarationDetails(string declarationUcr, string declarationUcrPartNumber)
        {
            Item = new declarationReferenceDucr
            {
                declarationUcr = declarationUcr, declarationUcrPartNumber = declarationUcrPartNumber
            };
        }
        
        public void AddJobReference(string jobReference)
        {
            Item = jobReference;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ducr", typeof(declarationReferenceDucr), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("jobReference", typeof(string), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
