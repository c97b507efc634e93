namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AirCarrier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AirCarrier", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class airCarrier {
        
        private string carrierCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string carrierCode {
            get;
            set;
        }
    }
}
