namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheetReport", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheetReport", IsNullable=false)]
    public class cdsWorksheetReport {
        
        private cdsWorksheetIdentityType cdsWorksheetReferenceField;
        
        private System.Collections.Generic.List<cdsWorksheetReportData> cdsWorksheetReportRowsField;
        
        public cdsWorksheetReport() {
            this.cdsWorksheetReportRowsField = new System.Collections.Generic.List<cdsWorksheetReportData>();
            this.cdsWorksheetReferenceField = new cdsWorksheetIdentityType();
        }
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public cdsWorksheetIdentityType cdsWorksheetReference {
            get {
                return this.cdsWorksheetReferenceField;
            }
            set {
                this.cdsWorksheetReferenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("cdsWorksheetReportRow", IsNullable=false)]
        [XmlArray(Order=1)]
        public System.Collections.Generic.List<cdsWorksheetReportData> cdsWorksheetReportRows {
            get {
                return this.cdsWorksheetReportRowsField;
            }
            set {
                this.cdsWorksheetReportRowsField = value;
            }
        }
    }
}
