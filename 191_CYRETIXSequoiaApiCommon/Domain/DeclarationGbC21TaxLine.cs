namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbC21TaxLine")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbC21TaxLine", IsNullable=true)]
    public class c21Taxline {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double baseAmount { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseAmountSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double baseQuantity { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseQuantitySpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double amount { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string methodOfPayment { get; set; }
    }
}
