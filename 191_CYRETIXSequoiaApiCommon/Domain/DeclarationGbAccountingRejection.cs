namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAccountingRejection")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAccountingRejection", IsNullable=true)]
    public class declarationGbAccountingRejection {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string rejectionType { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string code { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public monetaryType amount { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string turn { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string fasEpuNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string securityReference { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string defermentPrefix { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string defermentNumber { get; set; }
    }
}
