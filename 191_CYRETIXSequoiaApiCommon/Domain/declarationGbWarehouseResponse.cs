namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbWarehouseResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbWarehouseResponse", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class declarationGbWarehouseResponse {
        
        private declarationGbResponsePartyDetails premisesField;
        
        private declarationGbResponsePartyDetails supervisingOfficeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbResponsePartyDetails premises {
            get {
                return this.premisesField;
            }
            set {
                this.premisesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public declarationGbResponsePartyDetails supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
    }
}
