// NCTS phase 5 schema parts that the consignment, house consignment and declaration classes of this folder refer to.
namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/crmaccountidentifier", IncludeInSchema = false)]
public enum ItemChoiceType
{
    [XmlEnum("crmExternalId")]
    externalId,
    [XmlEnum("crmShortCode")]
    shortcode,
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/party")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/party", IsNullable = true)]
public class noContactParty
{
    [XmlElement(Order = 0)]
    public crmAccountIdentity crmAccountIdentifier { get; set; }

    [XmlElement(Order = 1)]
    public string eori { get; set; }

    [XmlElement(Order = 2)]
    public string name { get; set; }

    [XmlElement(Order = 3)]
    public string street { get; set; }

    [XmlElement(Order = 4)]
    public string city { get; set; }

    [XmlElement(Order = 5)]
    public string postCode { get; set; }

    [XmlElement(Order = 6)]
    public string countryCode { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/party")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/party", IsNullable = true)]
public class party
{
    [XmlElement(Order = 0)]
    public crmAccountIdentity crmAccountIdentifier { get; set; }

    [XmlElement(Order = 1)]
    public string eori { get; set; }

    [XmlElement(Order = 2)]
    public string name { get; set; }

    [XmlElement(Order = 3)]
    public string street { get; set; }

    [XmlElement(Order = 4)]
    public string city { get; set; }

    [XmlElement(Order = 5)]
    public string postCode { get; set; }

    [XmlElement(Order = 6)]
    public string countryCode { get; set; }

    [XmlElement(Order = 7)]
    public contactDetails contact { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment", IsNullable = true)]
public class supplyChainActor
{
    [XmlElement(Order = 0)]
    public string role { get; set; }

    [XmlElement(Order = 1)]
    public string identificationNumber { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment", IsNullable = true)]
public class transportEquipment
{
    [XmlElement(Order = 0)]
    public string containerNumber { get; set; }

    [XmlArray(Order = 1)]
    [XmlArrayItem("goodsReference", IsNullable = false)]
    public List<string> goodsReferences { get; set; } = [];

    [XmlArray(Order = 2)]
    [XmlArrayItem("seal", IsNullable = false)]
    public List<string> seals { get; set; } = [];
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment", IsNullable = true)]
public class locationOfGoods
{
    [XmlElement(Order = 0)]
    public string locationType { get; set; }

    [XmlElement(Order = 1)]
    public string qualifier { get; set; }

    [XmlElement(Order = 2)]
    public string authorisationNumber { get; set; }

    [XmlElement(Order = 3)]
    public string authorisationIdentifier { get; set; }

    [XmlElement(Order = 4)]
    public string unLocationCode { get; set; }

    [XmlElement(Order = 5)]
    public string customsOffice { get; set; }

    [XmlElement(Order = 6)]
    public string latitude { get; set; }

    [XmlElement(Order = 7)]
    public string longitude { get; set; }

    [XmlElement(Order = 8)]
    public party economicOperator { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment", IsNullable = true)]
public class transportMeans
{
    [XmlElement(Order = 0)]
    public string type { get; set; }

    [XmlElement(Order = 1)]
    public string identificationNumber { get; set; }

    [XmlElement(Order = 2)]
    public string nationality { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document", IsNullable = true)]
public class previousDocument
{
    [XmlElement(Order = 0)]
    public string type { get; set; }

    [XmlElement(Order = 1)]
    public string reference { get; set; }

    [XmlElement(Order = 2)]
    public string complementOfInformation { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document", IsNullable = true)]
public class itemPreviousDocument
{
    [XmlElement(Order = 0)]
    public string type { get; set; }

    [XmlElement(Order = 1)]
    public string reference { get; set; }

    [XmlElement(Order = 2)]
    public string complementOfInformation { get; set; }

    [XmlElement(DataType = "integer", Order = 3)]
    public string goodsItemNumber { get; set; }

    [XmlElement(Order = 4)]
    public string typeOfPackages { get; set; }

    [XmlElement(DataType = "integer", Order = 5)]
    public string numberOfPackages { get; set; }

    [XmlElement(Order = 6)]
    public string measurementUnitAndQualifier { get; set; }

    [XmlElement(Order = 7)]
    public decimal quantity { get; set; }

    [XmlIgnore]
    public bool quantitySpecified { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document", IsNullable = true)]
public class supportingDocument
{
    [XmlElement(Order = 0)]
    public string type { get; set; }

    [XmlElement(Order = 1)]
    public string reference { get; set; }

    [XmlElement(DataType = "integer", Order = 2)]
    public string documentLineItemNumber { get; set; }

    [XmlElement(Order = 3)]
    public string complementOfInformation { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/document", IsNullable = true)]
public class transportDocument
{
    [XmlElement(Order = 0)]
    public string type { get; set; }

    [XmlElement(Order = 1)]
    public string reference { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/houseConsignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/houseConsignment", IsNullable = true)]
public class package
{
    [XmlElement(Order = 0)]
    public string type { get; set; }

    [XmlElement(DataType = "integer", Order = 1)]
    public string number { get; set; }

    [XmlElement(Order = 2)]
    public string marks { get; set; }
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/houseConsignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/houseConsignment", IsNullable = true)]
public class houseConsignmentItem
{
    [XmlElement(Order = 0)]
    public string declarationType { get; set; }

    [XmlElement(Order = 1)]
    public string dispatchCountry { get; set; }

    [XmlElement(Order = 2)]
    public string destinationCountry { get; set; }

    [XmlElement(Order = 3)]
    public string traderReference { get; set; }

    [XmlArray(Order = 4)]
    [XmlArrayItem(IsNullable = false)]
    public List<supplyChainActor> supplyChainActors { get; set; } = [];

    [XmlElement(Order = 5)]
    public string goodsDescription { get; set; }

    [XmlElement(Order = 6)]
    public string cusCode { get; set; }

    [XmlElement(Order = 7)]
    public string commodityCode { get; set; }

    [XmlArray(Order = 8)]
    [XmlArrayItem("unNumber", IsNullable = false)]
    public List<string> dangerousGoods { get; set; } = [];

    [XmlElement(Order = 9)]
    public decimal grossMass { get; set; }

    [XmlIgnore]
    public bool grossMassSpecified { get; set; }

    [XmlElement(Order = 10)]
    public decimal netMass { get; set; }

    [XmlIgnore]
    public bool netMassSpecified { get; set; }

    [XmlElement(Order = 11)]
    public decimal supplementaryUnits { get; set; }

    [XmlIgnore]
    public bool supplementaryUnitsSpecified { get; set; }

    [XmlArray(Order = 12)]
    [XmlArrayItem(IsNullable = false)]
    public List<package> packages { get; set; } = [];

    [XmlArray(Order = 13)]
    [XmlArrayItem("previousDocument", IsNullable = false)]
    public List<itemPreviousDocument> previousDocuments { get; set; } = [];

    [XmlArray(Order = 14)]
    [XmlArrayItem(IsNullable = false)]
    public List<supportingDocument> supportingDocuments { get; set; } = [];

    [XmlArray(Order = 15)]
    [XmlArrayItem(IsNullable = false)]
    public List<additionalReference> additionalReferences { get; set; } = [];

    [XmlArray(Order = 16)]
    [XmlArrayItem(IsNullable = false)]
    public List<additionalInformation> additionalInformation { get; set; } = [];
}

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ncts/p5/declaration")]
public class movementExternalReferences
{
    [XmlElement(Order = 0)]
    public string code { get; set; }

    [XmlElement(Order = 1)]
    public string reference { get; set; }
}
#pragma warning restore 1591
