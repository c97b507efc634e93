using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsSpecialMention")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsSpecialMention", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class nctsSpecialMention {
        
        private country exportFromCountryField;
        
        private string specialMentionCodeField;
        
        private string additionalInformationField;
        
        private bool isExportFromEcField;
        
        private bool isExportFromEcFieldSpecified;
        
       [System.Xml.Serialization.XmlElementAttribute(Order=0)]
       public country exportFromCountry {
            get {
                return this.exportFromCountryField;
            }
            set {
                this.exportFromCountryField = value;
           }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string specialMentionCode {
            get {
                return this.specialMentionCodeField;
            }
            set {
                this.specialMentionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string additionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isExportFromEc {
            get {
                return this.isExportFromEcField;
            }
            set {
                this.isExportFromEcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExportFromEcSpecified {
            get {
                return this.isExportFromEcFieldSpecified;
            }
            set {
                this.isExportFromEcFieldSpecified = value;
            }
        }
    }
}
