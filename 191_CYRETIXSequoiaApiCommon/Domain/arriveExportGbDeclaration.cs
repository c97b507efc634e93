using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ArriveExportGbDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ArriveExportGbDeclaration", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class arriveExportGbDeclaration {
        
        private declarationGbIdentityType declarationIdentityField;
        
        private string goodsLocationField;

        private System.DateTime dateOfArrivalField;

        public arriveExportGbDeclaration()
        {
            declarationIdentityField = new declarationGbIdentityType();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbIdentityType declarationIdentity {
            get {
                return this.declarationIdentityField;
            }
            set {
                this.declarationIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string goodsLocation {
            get {
                return this.goodsLocationField;
            }
            set {
                this.goodsLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime dateOfArrival
        {
            get {
                return this.dateOfArrivalField;
            }
            set {
                this.dateOfArrivalField = value;
            }
        }
    }
}
