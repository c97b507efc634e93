namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CountryChoice")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CountryChoice", IsNullable=true)]
    public class countryChoice {
        
        private string itemField;
        
        private CountryChoiceType itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("countryOfPreferentialOrigin", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("originCountry", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CountryChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
