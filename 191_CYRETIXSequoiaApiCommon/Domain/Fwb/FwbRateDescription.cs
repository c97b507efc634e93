// The rate description segment of the FWB message (rate lines and their descriptions), shaped after the segment mapper that reads it.
namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription", IncludeInSchema=false)]
public enum ItemChoiceType {
    numberOfPieces,
    rateCombinationPoint,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription", IncludeInSchema=false)]
public enum ItemsChoiceType {
    commodityItemNumber,
    rateClassCodeBasis,
    classRatePercentage,
    uldRateClassType,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription", IncludeInSchema=false)]
public enum ItemChoiceType1 {
    rateOrCharge,
    rateChargeDiscount,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription", IncludeInSchema=false)]
public enum ItemChoiceType2 {
    totalChargeAmount,
    totalDiscountAmount,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription", IncludeInSchema=false)]
public enum ItemsChoiceType1 {
    natureAndQuantityOfGoods,
    consolidation,
    dimensions,
    volume,
    uldNumber,
    shippersLoadAndCount,
    harmonisedCommodityCode,
    countryOfOriginOfGoods,
    serviceCodeDetails,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription", IncludeInSchema=false)]
public enum ItemChoiceType3 {
    natureAndQuantityOfGoods,
    consolidation,
    dimensions,
    volume,
    uldNumber,
    shippersLoadAndCount,
    harmonisedCommodityCode,
    countryOfOriginOfGoods,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class numberOfPiecesOrRcpDetails {
    [XmlElementAttribute("numberOfPieces", typeof(string), DataType="integer", Order=0)]
    [XmlElementAttribute("rateCombinationPoint", typeof(string), Order=0)]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item { get; set; }

    [XmlIgnoreAttribute()]
    public ItemChoiceType ItemElementName { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class weightDetails {
    [XmlElementAttribute(Order=0)]
    public double weight { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateClassDetails {
    [XmlElementAttribute(Order=0)]
    public string rateClassCode { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class commodityItemNumberDetails {
    [XmlElementAttribute("commodityItemNumber", typeof(string), DataType="integer", Order=0)]
    [XmlElementAttribute("rateClassCodeBasis", typeof(string), Order=0)]
    [XmlElementAttribute("classRatePercentage", typeof(string), DataType="integer", Order=0)]
    [XmlElementAttribute("uldRateClassType", typeof(string), Order=0)]
    [XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items { get; set; }

    [XmlElementAttribute("ItemsElementName", Order=1)]
    [XmlIgnoreAttribute()]
    public ItemsChoiceType[] ItemsElementName { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateChargeDetails {
    [XmlElementAttribute("rateOrCharge", typeof(double), Order=0)]
    [XmlElementAttribute("rateChargeDiscount", typeof(double), Order=0)]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public double Item { get; set; }

    [XmlIgnoreAttribute()]
    public ItemChoiceType1 ItemElementName { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class totalDetails {
    [XmlElementAttribute("totalChargeAmount", typeof(double), Order=0)]
    [XmlElementAttribute("totalDiscountAmount", typeof(double), Order=0)]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public double Item { get; set; }

    [XmlIgnoreAttribute()]
    public ItemChoiceType2 ItemElementName { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateDescriptionRateLineDescriptionRateLine {
    [XmlElementAttribute(Order=0)]
    public numberOfPiecesOrRcpDetails numberOfPiecesOrRcpDetails { get; set; }

    [XmlElementAttribute(Order=1)]
    public weightDetails grossWeightInKilos { get; set; }

    [XmlElementAttribute(Order=2)]
    public rateClassDetails rateClassDetails { get; set; }

    [XmlElementAttribute(Order=3)]
    public commodityItemNumberDetails commodityItemNumberDetails { get; set; }

    [XmlElementAttribute(Order=4)]
    public weightDetails chargeableWeightDetails { get; set; }

    [XmlElementAttribute(Order=5)]
    public rateChargeDetails rateOrChargeDetails { get; set; }

    [XmlElementAttribute(Order=6)]
    public totalDetails totalDetails { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class natureAndQuantityOfGoods {
    [XmlElementAttribute("natureAndQuantityOfGoods", Order=0)]
    public string natureAndQuantityOfGoods1 { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class measurements {
    [XmlElementAttribute(Order=0)]
    public string measurementUnitCode { get; set; }

    [XmlElementAttribute(Order=1)]
    public int length { get; set; }

    [XmlElementAttribute(Order=2)]
    public int width { get; set; }

    [XmlElementAttribute(Order=3)]
    public int height { get; set; }

    [XmlElementAttribute(Order=4)]
    public int numberOfPieces { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class dimensions {
    [XmlElementAttribute(Order=0)]
    public double weightInKilograms { get; set; }

    [XmlIgnoreAttribute()]
    public bool weightInKilogramsSpecified { get; set; }

    [XmlElementAttribute(Order=1)]
    public measurements measurements { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class volume {
    [XmlElementAttribute(Order=0)]
    public string volumeCode { get; set; }

    [XmlElementAttribute(Order=1)]
    public double volumeAmount { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class uldNumber {
    [XmlElementAttribute(Order=0)]
    public string uldType { get; set; }

    [XmlElementAttribute(Order=1)]
    public string uldSerialNumber { get; set; }

    [XmlElementAttribute(Order=2)]
    public string uldOwnerCode { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class shippersLoadAndCount {
    [XmlElementAttribute(Order=0)]
    public string slac { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class harmonisedCommodityCode {
    [XmlElementAttribute(Order=0)]
    public string commodityCode { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class countryOfOriginOfGoods {
    [XmlElementAttribute(Order=0)]
    public string isoCountryCode { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class serviceCodeDetails {
    [XmlElementAttribute(Order=0)]
    public string serviceCode { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateDescriptionRateLineDescriptionRateDescription {
    [XmlElementAttribute("natureAndQuantityOfGoods", typeof(natureAndQuantityOfGoods), Order=0)]
    [XmlElementAttribute("consolidation", typeof(natureAndQuantityOfGoods), Order=0)]
    [XmlElementAttribute("dimensions", typeof(dimensions), Order=0)]
    [XmlElementAttribute("volume", typeof(volume), Order=0)]
    [XmlElementAttribute("uldNumber", typeof(uldNumber), Order=0)]
    [XmlElementAttribute("shippersLoadAndCount", typeof(shippersLoadAndCount), Order=0)]
    [XmlElementAttribute("harmonisedCommodityCode", typeof(harmonisedCommodityCode), Order=0)]
    [XmlElementAttribute("countryOfOriginOfGoods", typeof(countryOfOriginOfGoods), Order=0)]
    [XmlElementAttribute("serviceCodeDetails", typeof(serviceCodeDetails), Order=0)]
    [XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items { get; set; }

    [XmlElementAttribute("ItemsElementName", Order=1)]
    [XmlIgnoreAttribute()]
    public ItemsChoiceType1[] ItemsElementName { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateDescriptionRateLineDescription {
    [XmlElementAttribute(Order=0)]
    public rateDescriptionRateLineDescriptionRateLine rateLine { get; set; }

    [XmlElementAttribute(Order=1)]
    public rateDescriptionRateLineDescriptionRateDescription rateDescription { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateDescriptionAdditionalRateLineDescription {
    [XmlElementAttribute("natureAndQuantityOfGoods", typeof(natureAndQuantityOfGoods), Order=0)]
    [XmlElementAttribute("consolidation", typeof(natureAndQuantityOfGoods), Order=0)]
    [XmlElementAttribute("dimensions", typeof(dimensions), Order=0)]
    [XmlElementAttribute("volume", typeof(volume), Order=0)]
    [XmlElementAttribute("uldNumber", typeof(uldNumber), Order=0)]
    [XmlElementAttribute("shippersLoadAndCount", typeof(shippersLoadAndCount), Order=0)]
    [XmlElementAttribute("harmonisedCommodityCode", typeof(harmonisedCommodityCode), Order=0)]
    [XmlElementAttribute("countryOfOriginOfGoods", typeof(countryOfOriginOfGoods), Order=0)]
    [XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item { get; set; }

    [XmlIgnoreAttribute()]
    public ItemChoiceType3 ItemElementName { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/RateDescription")]
public class rateDescription {
    [XmlArrayAttribute(Order=0)]
    [XmlArrayItemAttribute("rateLineDescription", IsNullable=false)]
    public rateDescriptionRateLineDescription[] rateLineDescriptions { get; set; }

    [XmlElementAttribute(Order=1)]
    public rateDescriptionAdditionalRateLineDescription additionalRateLineDescription { get; set; }
}
