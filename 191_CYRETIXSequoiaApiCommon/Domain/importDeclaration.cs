using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationGbImport")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbImport", IsNullable = false)]
    public class importDeclaration : IDeclaration
    {
        public importDeclaration()
        {
            aiStatements = new List<aiStatement>();
            producedDocuments = new List<producedDocument>();
            items = new List<importItem>();
            externalReferences = new List<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public badge declarantBadge { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public currency declarationCurrency { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public importDeclarationDeclarationType declarationType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string subDivision { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public party consignorParty { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public party consigneeParty { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public party declarantParty { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public System.DateTime acceptanceDateTime { get; set; }

        [XmlIgnore]
        public bool acceptanceDateTimeSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 8)]
        public string totalPackages { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string customsSummary { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public System.DateTime customsSummaryTime { get; set; }

        [XmlIgnore]
        public bool customsSummaryTimeSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string declarationStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string traderReference { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string representation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string declarationUcr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string declarationUcrPart { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string masterUcr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public country dispatchCountry { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public bool dispatchCountryFecIndicator { get; set; }

        [XmlIgnore]
        public bool dispatchCountryFecIndicatorSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public country transportCountry { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public bool transportCountryFecIndicator { get; set; }

        [XmlIgnore]
        public bool transportCountryFecIndicatorSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string transportIdentity { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public currency invoiceCurrency { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public double invoiceAmount { get; set; }

        [XmlIgnore]
        public bool invoiceAmountSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public transportMode borderTransportMode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public transportMode inlandTransportMode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public country goodsLocationCountry { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public unLocation goodsLocationPort { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public string goodsLocationShed { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public string firstDefermentPrefix { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public string firstDefermentNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public string secondDefermentPrefix { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 32)]
        public string secondDefermentNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        public string registeredConsignee { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
        public string governmentContractor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
        public premises warehousePremises { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 36)]
        public supervisingOffice supervisingOffice { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 37)]
        public valueBuildUp valueBuildUp { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 38)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<aiStatement> aiStatements { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 39)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<producedDocument> producedDocuments { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order = 40)]
        public string reasonForAmendment { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 41)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalReference", IsNullable = false)]
        public List<string> externalReferences { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 42)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public List<importItem> items { get; set; }
    }
}
