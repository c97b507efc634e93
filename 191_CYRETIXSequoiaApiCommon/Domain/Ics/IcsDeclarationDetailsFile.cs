using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{
    public class IcsDeclarationDetails
    {
        
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/declarationDetails")]
    [System.Xml.Serialization.XmlRootAttribute("icsDeclarationDetails", Namespace="cyretix.org.uk/Sequoia/ics2/declarationDetails", IsNullable=false)]
    public class icsDeclarationDetails {
        
        private string localReferenceNumberField;

        private string movementReferenceNumberField;

        private string statusField;

        private System.DateTime statusDateTimeField;

        private headerData declarationDataField;
       
        public icsDeclarationDetails() {
            this.declarationDataField = new headerData();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string movementReferenceNumber {
            get {
                return this.movementReferenceNumberField;
            }
            set {
                this.movementReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime statusDateTime {
            get {
                return this.statusDateTimeField;
            }
            set {
                this.statusDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public headerData declarationData {
            get {
                return this.declarationDataField;
            }
            set {
                this.declarationDataField = value;
            }
        }
    }
}
