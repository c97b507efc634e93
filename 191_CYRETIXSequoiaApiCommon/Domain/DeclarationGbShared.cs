using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    // Members that importDeclaration and exportDeclaration share, read by the GB declaration mappers.
    public interface IDeclaration
    {
        badge declarantBadge { get; set; }
        currency declarationCurrency { get; set; }
        string subDivision { get; set; }
        party consignorParty { get; set; }
        party consigneeParty { get; set; }
        party declarantParty { get; set; }
        System.DateTime acceptanceDateTime { get; set; }
        bool acceptanceDateTimeSpecified { get; set; }
        string totalPackages { get; set; }
        string customsSummary { get; set; }
        System.DateTime customsSummaryTime { get; set; }
        bool customsSummaryTimeSpecified { get; set; }
        string declarationStatus { get; set; }
        string traderReference { get; set; }
        string representation { get; set; }
        string declarationUcr { get; set; }
        string declarationUcrPart { get; set; }
        string masterUcr { get; set; }
        country dispatchCountry { get; set; }
        country transportCountry { get; set; }
        bool transportCountryFecIndicator { get; set; }
        bool transportCountryFecIndicatorSpecified { get; set; }
        string transportIdentity { get; set; }
        currency invoiceCurrency { get; set; }
        transportMode borderTransportMode { get; set; }
        transportMode inlandTransportMode { get; set; }
        country goodsLocationCountry { get; set; }
        unLocation goodsLocationPort { get; set; }
        string goodsLocationShed { get; set; }
        premises warehousePremises { get; set; }
        supervisingOffice supervisingOffice { get; set; }
        List<aiStatement> aiStatements { get; set; }
        List<producedDocument> producedDocuments { get; set; }
        string reasonForAmendment { get; set; }
        List<string> externalReferences { get; set; }
    }

    // Members that importItem and exportItem share.
    public interface IDeclarationItem
    {
        string itemNumber { get; set; }
        string commodityCode { get; set; }
        string commodityCodeSupplemental { get; set; }
        string goodsDescription { get; set; }
        country originCountry { get; set; }
        string cpc { get; set; }
        double netMass { get; set; }
        bool netMassSpecified { get; set; }
        bool netMassFecIndicator { get; set; }
        bool netMassFecIndicatorSpecified { get; set; }
        double statisticalValue { get; set; }
        bool statisticalValueSpecified { get; set; }
        double supplementaryUnits { get; set; }
        bool supplementaryUnitsSpecified { get; set; }
        bool supplementaryUnitsFecIndicator { get; set; }
        bool supplementaryUnitsFecIndicatorSpecified { get; set; }
        double grossMass { get; set; }
        bool grossMassSpecified { get; set; }
        double thirdQuantity { get; set; }
        bool thirdQuantitySpecified { get; set; }
        List<previousDocument> previousDocuments { get; set; }
        List<package> packages { get; set; }
        List<container> containers { get; set; }
        List<aiStatement> aiStatements { get; set; }
        List<producedDocument> producedDocuments { get; set; }
        party consignor { get; set; }
        party consignee { get; set; }
        supervisingOffice supervisingOffice { get; set; }
        c21Taxline AddC21Taxline();
        taxline AddTaxline();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationGbImport")]
    public enum importDeclarationDeclarationType
    {
        ICR, IFD, SFD, ISD, ISW, IFW, E2MB1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationGbExport")]
    public enum exportDeclarationDeclarationType
    {
        EFD, ECR, ELP, ESP, ESD,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/UnLocation")]
    public enum PortType
    {
        [System.Xml.Serialization.XmlEnumAttribute("iataPortCode")]
        IATA,
        [System.Xml.Serialization.XmlEnumAttribute("oceanPortCode")]
        UN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbValueBuildUp", IncludeInSchema = false)]
    public enum AllowableDiscountType
    {
        [System.Xml.Serialization.XmlEnumAttribute("allowableDiscountAmount")]
        Item,
        [System.Xml.Serialization.XmlEnumAttribute("allowableDiscountNotSpecified")]
        NotSpecified,
        [System.Xml.Serialization.XmlEnumAttribute("allowableDiscountPercentage")]
        Percent,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbTaxLine")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbTaxLine", IsNullable = true)]
    public class taxline
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public double baseAmount { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseAmountSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double baseQuantity { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseQuantitySpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string rate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string overrideCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public double amount { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string methodOfPayment { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbParty")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbParty", IsNullable = true)]
    public class party
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string traderIdentityNumber { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string street { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string city { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string postCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public country countryCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string shortCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbSupervisingOffice")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbSupervisingOffice", IsNullable = true)]
    public class supervisingOffice
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string street { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string city { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string postCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public country countryCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbPremises")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbPremises", IsNullable = true)]
    public class premises
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string identityNumber { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string street { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string city { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string postCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public country countryCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbProducedDocument")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbProducedDocument", IsNullable = true)]
    public class producedDocument
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string code { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string status { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string reference { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string part { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public double quantity { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string reason { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbPreviousDocument")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbPreviousDocument", IsNullable = true)]
    public class previousDocument
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string documentClass { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string reference { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbPackage")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbPackage", IsNullable = true)]
    public class package
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string kind { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 1)]
        public string numberOfPackages { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string marks { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbSeal")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbSeal", IsNullable = true)]
    public class seal
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string number { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/Badge")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/Badge", IsNullable = true)]
    public class badge
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string code { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public unLocation location { get; set; }
    }
}
