using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace CYRETIX.Sequoia.Api.Common.Domain
{
    public class DeclarationDepartureNotification {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationDepartureNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationDepartureNotification", IsNullable=false)]
    public partial class declarationDepartureNotification {

        private List<declarationDepartureNotificationExternalJobReference> externalJobReferencesField;

        private List<string> externalDeclarationReferencesField;

        private declarationDepartureNotificationDeclarationType declarationTypeField;
        
        private string declarationUcrField;

        private string ucrPartNumberField;

        private string masterUcrField;

        private string traderReferenceField;

        private string epuField;

        private string entryNumberField;

        private System.DateTime entryDateTimeField;

        private bool entryDateTimeFieldSpecified;

        private System.DateTime acceptanceDateTimeField;

        private bool acceptanceDateTimeFieldSpecified;

        private System.DateTime departureDateTimeField;

        private bool departureDateTimeFieldSpecified;

        private string mrnField;
        
        private string consignorEoriField;

        private string consigneeEoriField;

        private string jobReferenceField;
        
        public declarationDepartureNotification()
        {
            externalDeclarationReferencesField = new List<string>();
            externalJobReferencesField = new List<declarationDepartureNotificationExternalJobReference>(); 
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationDepartureNotificationDeclarationType declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ucrPartNumber {
            get {
                return this.ucrPartNumberField;
            }
            set {
                this.ucrPartNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string epu {
            get {
                return this.epuField;
            }
            set {
                this.epuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string entryNumber {
            get {
                return this.entryNumberField;
            }
            set {
                this.entryNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime entryDateTime {
            get {
                return this.entryDateTimeField;
            }
            set {
                this.entryDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateTimeSpecified {
            get {
                return this.entryDateTimeFieldSpecified;
            }
            set {
                this.entryDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime acceptanceDateTime {
            get {
                return this.acceptanceDateTimeField;
            }
            set {
                this.acceptanceDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptanceDateTimeSpecified {
            get {
                return this.acceptanceDateTimeFieldSpecified;
            }
            set {
                this.acceptanceDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime departureDateTime {
            get {
                return this.departureDateTimeField;
            }
            set {
                this.departureDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool departureDateTimeSpecified {
            get {
                return this.departureDateTimeFieldSpecified;
            }
            set {
                this.departureDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string mrn {
            get {
                return this.mrnField;
            }
            set {
                this.mrnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string consignorEori {
            get {
                return this.consignorEoriField;
            }
            set {
                this.consignorEoriField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string consigneeEori {
            get {
                return this.consigneeEoriField;
            }
            set {
                this.consigneeEoriField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
        public List<declarationDepartureNotificationExternalJobReference> externalJobReferences
        {
            get {
                return this.externalJobReferencesField;
            }
            set {
                this.externalJobReferencesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalDeclarationReference", IsNullable=false)]
        public List<string> externalDeclarationReferences
        {
            get
            {
                return this.externalDeclarationReferencesField;
            }
            set
            {
                this.externalDeclarationReferencesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationDepartureNotification")]
    public partial class declarationDepartureNotificationExternalJobReference
    {

        private string codeField;

        private string descriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }
}
