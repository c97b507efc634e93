namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheetIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheetIdentityType", IsNullable=true)]
    public class cdsWorksheetIdentityType {
        
        private string worksheetReferenceField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string worksheetReference {
            get {
                return this.worksheetReferenceField;
            }
            set {
                this.worksheetReferenceField = value;
            }
        }
    }
}
