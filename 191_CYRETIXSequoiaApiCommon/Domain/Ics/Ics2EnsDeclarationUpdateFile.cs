using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/updateDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ics2/updateDeclaration", IsNullable=false)]
    public class ensDeclarationUpdate {
        
        private string itemField;

        private IcsIdentifierType itemElementNameField;

        private headerData declarationField;
        
        public ensDeclarationUpdate() {
            this.declarationField = new headerData();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("localReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("movementReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IcsIdentifierType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public headerData declaration {
            get {
                return this.declarationField;
            }
            set {
                this.declarationField = value;
            }
        }
    }
}
