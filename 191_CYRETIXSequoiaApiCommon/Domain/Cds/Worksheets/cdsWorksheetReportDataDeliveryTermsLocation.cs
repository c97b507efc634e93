namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheetReportData", AnonymousType=true)]
    public class cdsWorksheetReportDataDeliveryTermsLocation {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("countryAndLocation", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("unlocode", typeof(unLocation), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
