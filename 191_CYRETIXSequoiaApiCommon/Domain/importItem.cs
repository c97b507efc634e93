using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbImportItem")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbImportItem", IsNullable = true)]
    public class importItem : IDeclarationItem
    {
        public importItem()
        {
            previousDocuments = new List<previousDocument>();
            packages = new List<package>();
            containers = new List<container>();
            aiStatements = new List<aiStatement>();
            producedDocuments = new List<producedDocument>();
            taxLines = new importItemTaxLines { Items = new List<object>() };
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 0)]
        public string itemNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string commodityCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string commodityCodeSupplemental { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string goodsDescription { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public country originCountry { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool originCountryFecIndicator { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originCountryFecIndicatorSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string cpc { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string preferenceCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string quota { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public double price { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public double netMass { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public bool netMassFecIndicator { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassFecIndicatorSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public double statisticalValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticalValueSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public double supplementaryUnits { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public bool supplementaryUnitsFecIndicator { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsFecIndicatorSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string valuationMethod { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string valuationAdjustment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public double valuationAdjustmentPercentage { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valuationAdjustmentPercentageSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public double grossMass { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public double thirdQuantity { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdQuantitySpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public importItemTaxLines taxLines { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 21)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<previousDocument> previousDocuments { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 22)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<package> packages { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<container> containers { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 24)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<aiStatement> aiStatements { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 25)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<producedDocument> producedDocuments { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public party consignor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public party consignee { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public supervisingOffice supervisingOffice { get; set; }

        public c21Taxline AddC21Taxline()
        {
            var newTaxline = new c21Taxline();
            taxLines.Items.Add(newTaxline);
            return newTaxline;
        }

        public taxline AddTaxline()
        {
            var newTaxline = new taxline();
            taxLines.Items.Add(newTaxline);
            return newTaxline;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationGbImportItem")]
    public class importItemTaxLines
    {
        [System.Xml.Serialization.XmlElementAttribute("c21TaxLine", typeof(c21Taxline), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("taxLine", typeof(taxline), Order = 0)]
        public List<object> Items { get; set; }
    }
}
