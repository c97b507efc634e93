using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CrmDeclarationDefault")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CrmDeclarationDefault", IsNullable=true)]
    public partial class crmDeclarationDefault {
        
        private string countryCodeField;
        
        private string representationCodeField;
        
        private string defermentPrefixField;
        
        private string defermentNumberField;
        
        private bool alwaysUseDefermentField;
        
        private bool alwaysUseDefermentFieldSpecified;

        private bool isPrimaryDeclarantField;

        private bool isPrimaryDeclarantFieldSpecified;

        private bool useEORIonImportDeclarationsField;

        private bool useEORIonImportDeclarationsFieldSpecified;

        private bool useEORIonExportDeclarationsField;

        private bool useEORIonExportDeclarationsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string countryCode {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string representationCode {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string defermentPrefix {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string defermentNumber {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool alwaysUseDeferment {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alwaysUseDefermentSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool isPrimaryDeclarant
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimaryDeclarantSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool useEORIonImportDeclarations
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEORIonImportDeclarationsSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool useEORIonExportDeclarations
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEORIonExportDeclarationsSpecified
        {
            get;
            set;
        }
    }
}
