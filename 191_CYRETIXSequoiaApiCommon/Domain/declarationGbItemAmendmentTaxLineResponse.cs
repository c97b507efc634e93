using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbItemAmendmentTaxLineResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbItemAmendmentTaxLineResponse", IsNullable = true)]
    public class declarationGbItemAmendmentTaxLineResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string previousTaxRate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string currentTaxRate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string previousTaxOverrideCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string currentTaxOverrideCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string previousTaxType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string currentTaxType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string previousMethodOfPayment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string currentMethodOfPayment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public float previousBaseQuantity { get; set; }

        [XmlIgnore]
        public bool previousBaseQuantitySpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public float currentBaseQuantity { get; set; }

        [XmlIgnore]
        public bool currentBaseQuantitySpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public monetaryType previousRevenueAmount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public monetaryType currentRevenueAmount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public monetaryType previousTaxBaseAmount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public monetaryType currentTaxBaseAmount { get; set; }
    }
}
