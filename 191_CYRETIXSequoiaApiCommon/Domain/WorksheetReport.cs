using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/WorksheetReport")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/WorksheetReport", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class worksheetReport {
        
        private worksheetIdentityType worksheetRefenceField;
        
        private System.Collections.Generic.List<worksheetReportData> worksheetReportRowsField;

        public worksheetReport() {
            this.WorksheetReportRows = new System.Collections.Generic.List<worksheetReportData>();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public worksheetIdentityType worksheetRefence {
            get {
                return this.worksheetRefenceField;
            }
            set {
                this.worksheetRefenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("worksheetReportRow", IsNullable=false)]
        public System.Collections.Generic.List<worksheetReportData> WorksheetReportRows {
            get {
                return this.worksheetReportRowsField;
            }
            set {
                this.worksheetReportRowsField = value;
            }
        }
    }
}
