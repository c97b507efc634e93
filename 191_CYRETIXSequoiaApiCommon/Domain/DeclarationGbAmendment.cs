namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAmendment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAmendment", IsNullable=true)]
    public class declarationGbAmendment {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string label { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float previousAmount { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previousAmountSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float currentAmount { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentAmountSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float previousQuantity { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previousQuantitySpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float currentQuantity { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentQuantitySpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=5)]
        public string previousIntegerValue { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=6)]
        public string currentIntegerValue { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string previousCharacters { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string currentCharacters { get; set; }
    }
}
