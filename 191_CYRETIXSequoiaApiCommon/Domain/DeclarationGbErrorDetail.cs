namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbErrorDetail")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbErrorDetail", IsNullable=true)]
    public class declarationGbErrorDetail {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte elementNumber { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool elementNumberSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public byte componentNumber { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool componentNumberSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string segmentTag { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string segmentNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string itemNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string errorCode { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string errorText { get; set; }
    }
}
