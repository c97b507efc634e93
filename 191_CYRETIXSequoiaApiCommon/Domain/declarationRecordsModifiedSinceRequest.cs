namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;

    public class DeclarationRecordsModifiedSinceRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationRecordsModifiedSinceRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationRecordsModifiedSinceRequest", IsNullable=false, ElementName="request")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class declarationRecordsModifiedSinceRequest {
        
        private System.DateTime modifiedSinceField;
        
        private requestTypeOfDeclaration typeOfDeclarationField;
        
        private bool typeOfDeclarationFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime modifiedSince {
            get {
                return this.modifiedSinceField;
            }
            set {
                this.modifiedSinceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public requestTypeOfDeclaration typeOfDeclaration {
            get {
                return this.typeOfDeclarationField;
            }
            set {
                this.typeOfDeclarationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfDeclarationSpecified {
            get {
                return this.typeOfDeclarationFieldSpecified;
            }
            set {
                this.typeOfDeclarationFieldSpecified = value;
            }
        }
    }
}
