namespace CYRETIX.Sequoia.Api.Common.Domain.Cds
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationErrorNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsDeclarationErrorNotification", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationErrorNotification {
        
        private string lrnField;
        
        private string errorMrnField;
        
        private string acceptedMrnField;
        
        private System.Collections.Generic.List<cdsDeclarationErrorNotificationError> errorsField;

        public cdsDeclarationErrorNotification() {
            this.errorsField = new System.Collections.Generic.List<cdsDeclarationErrorNotificationError>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string lrn {
            get {
                return this.lrnField;
            }
            set {
                this.lrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string errorMrn {
            get {
                return this.errorMrnField;
            }
            set {
                this.errorMrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string acceptedMrn {
            get {
                return this.acceptedMrnField;
            }
            set {
                this.acceptedMrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("error", IsNullable=false)]
        public System.Collections.Generic.List<cdsDeclarationErrorNotificationError> errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationErrorNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationErrorNotificationError {
        
        private string messageField;
        
        private System.Collections.Generic.List<cdsDeclarationErrorNotificationErrorGroup> additionalInformationField;

        public cdsDeclarationErrorNotificationError() {
            this.additionalInformationField = new System.Collections.Generic.List<cdsDeclarationErrorNotificationErrorGroup>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("group", IsNullable=false)]
        public System.Collections.Generic.List<cdsDeclarationErrorNotificationErrorGroup> additionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationErrorNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationErrorNotificationErrorGroup {
        
        private System.Collections.Generic.List<string> detailsField;
        
        private string numberField;

        public cdsDeclarationErrorNotificationErrorGroup() {
            this.detailsField = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("text", IsNullable=false)]
        public System.Collections.Generic.List<string> details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
}
