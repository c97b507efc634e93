namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsWorksheetIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheetIdentifier", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsWorksheetIdentifier {
        
        private cdsWorksheetIdentityType worksheetIdentityField;

        public cdsWorksheetIdentifier() {
            this.worksheetIdentityField = new cdsWorksheetIdentityType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public cdsWorksheetIdentityType worksheetIdentity {
            get {
                return this.worksheetIdentityField;
            }
            set {
                this.worksheetIdentityField = value;
            }
        }
    }
}
