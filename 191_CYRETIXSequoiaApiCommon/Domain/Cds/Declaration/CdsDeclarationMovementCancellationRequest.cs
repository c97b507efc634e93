using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationCancellationRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsDeclarationCancellationRequest", IsNullable=false)]
    public class cdsDeclarationCancellationRequest {
        
        private string movementReferenceNumberField;
        
        private string reasonForCancellationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string movementReferenceNumber {
            get {
                return this.movementReferenceNumberField;
            }
            set {
                this.movementReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string reasonForCancellation {
            get {
                return this.reasonForCancellationField;
            }
            set {
                this.reasonForCancellationField = value;
            }
        }
    }
}
