using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DisassociationNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DisassociationNotification", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class disassociationNotification {
        
        private string declarationUcrField;
        
        private string declarationUcrPartNumberField;
        
        private List<string> errorsField;
        
        private bool successField;
        
        public disassociationNotification() {
            this.errors = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string declarationUcr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string declarationUcrPartNumber {
            get;
            set;
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("errorMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public List<string> errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public bool success {
            get;
            set;
        }
    }
}
