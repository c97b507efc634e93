// Segments of the FWB (air waybill) message that fwbMessage and chargeDeclarations refer to, shaped after the segment mappers that read them.
namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/CarriersExecution", IncludeInSchema=false)]
public enum ItemChoiceType4 {
    airportCityCode,
    place,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/CommissionInformation", IncludeInSchema=false)]
public enum ItemChoiceType5 {
    commissionAmount,
    commissionPercentage,
    noCommissionIndication,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/FlightBookings")]
public class flightBookingsFlightIdentification {
    [XmlElementAttribute(Order=0)]
    public string carrierCode { get; set; }

    [XmlElementAttribute(Order=1)]
    public string flightNumber { get; set; }

    [XmlElementAttribute(Order=2)]
    public string day { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/Routing")]
public class destinationCarrier {
    [XmlElementAttribute(Order=0)]
    public string airportCityCode { get; set; }

    [XmlElementAttribute(Order=1)]
    public string carrierCode { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/Routing")]
public class routing {
    [XmlElementAttribute(Order=0)]
    public destinationCarrier firstDestinationCarrier { get; set; }

    [XmlElementAttribute("onwardDestinationCarrier", Order=1)]
    public destinationCarrier[] onwardDestinationCarrier { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/Party")]
public class contactDetail {
    [XmlElementAttribute(Order=0)]
    public string contactIdentifier { get; set; }

    [XmlElementAttribute(Order=1)]
    public string contactNumber { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/Party")]
public class alsoNotifyParty {
    [XmlElementAttribute(Order=0)]
    public string name { get; set; }

    [XmlElementAttribute(Order=1)]
    public string streetAddress { get; set; }

    [XmlElementAttribute(Order=2)]
    public string locationPlace { get; set; }

    [XmlElementAttribute(Order=3)]
    public string locationState { get; set; }

    [XmlElementAttribute(Order=4)]
    public string codedLocationIsoCountryCode { get; set; }

    [XmlElementAttribute(Order=5)]
    public string codedLocationPostCode { get; set; }

    [XmlElementAttribute("contactDetail", Order=6)]
    public contactDetail[] contactDetail { get; set; }
}

// Shipper and consignee: the also-notify party with the account number in front.
[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/Party")]
public class party {
    [XmlElementAttribute(Order=0)]
    public string accountNumber { get; set; }

    [XmlElementAttribute(Order=1)]
    public string name { get; set; }

    [XmlElementAttribute(Order=2)]
    public string streetAddress { get; set; }

    [XmlElementAttribute(Order=3)]
    public string locationPlace { get; set; }

    [XmlElementAttribute(Order=4)]
    public string locationState { get; set; }

    [XmlElementAttribute(Order=5)]
    public string codedLocationIsoCountryCode { get; set; }

    [XmlElementAttribute(Order=6)]
    public string codedLocationPostCode { get; set; }

    [XmlElementAttribute("contactDetail", Order=7)]
    public contactDetail[] contactDetail { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/Agent")]
public class agentAccountDetail {
    [XmlElementAttribute(Order=0)]
    public string accountNumber { get; set; }

    [XmlElementAttribute(Order=1)]
    public string iataCode { get; set; }

    [XmlElementAttribute(Order=2)]
    public string iataCassAddress { get; set; }

    [XmlElementAttribute(Order=3)]
    public string participantIdentifier { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/Agent")]
public class agentName {
    [XmlElementAttribute("name", Order=0)]
    public string name1 { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/Agent")]
public class agentPlace {
    [XmlElementAttribute("place", Order=0)]
    public string place1 { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/Agent")]
public class agent {
    [XmlElementAttribute(Order=0)]
    public agentAccountDetail accountDetail { get; set; }

    [XmlElementAttribute(Order=1)]
    public agentName name { get; set; }

    [XmlElementAttribute(Order=2)]
    public agentPlace place { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/AccountingInformation")]
public class accountingInformationAccountingDetails {
    [XmlElementAttribute(Order=0)]
    public string accountingInformationIdentifier { get; set; }

    [XmlElementAttribute(Order=1)]
    public string accountingInformation { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(AnonymousType=true, Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public enum prepaidCollectChargeDeclarationsWeightValuationIndicator {
    [XmlEnumAttribute("P")]
    prepaid,
    [XmlEnumAttribute("C")]
    collect,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(AnonymousType=true, Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public enum prepaidCollectChargeDeclarationsOtherChargesIndicator {
    [XmlEnumAttribute("P")]
    prepaid,
    [XmlEnumAttribute("C")]
    collect,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public class prepaidCollectChargeDeclarations {
    [XmlElementAttribute(Order=0)]
    public prepaidCollectChargeDeclarationsWeightValuationIndicator weightValuationIndicator { get; set; }

    [XmlElementAttribute(Order=1)]
    public prepaidCollectChargeDeclarationsOtherChargesIndicator otherChargesIndicator { get; set; }
}

// A declared value, or the "no value declared" mark ("NVD", "NCV", "XXX") in its place.
[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public class valueForCarriageDeclaration {
    [XmlElementAttribute("valueForCarriage", typeof(double), Order=0)]
    [XmlElementAttribute("noValueDeclared", typeof(string), Order=0)]
    public object Item { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public class valueForCustomsDeclaration {
    [XmlElementAttribute("valueForCustoms", typeof(double), Order=0)]
    [XmlElementAttribute("noCustomsValue", typeof(string), Order=0)]
    public object Item { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeDeclarations")]
public class valueForInsuranceDeclaration {
    [XmlElementAttribute("amountOfInsurance", typeof(double), Order=0)]
    [XmlElementAttribute("noInsuranceValue", typeof(string), Order=0)]
    public object Item { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/ChargeSummary")]
public class chargeSummary {
    [XmlElementAttribute(Order=0)]
    public totalWeightCharge totalWeightCharge { get; set; }

    [XmlElementAttribute(Order=1)]
    public valuationCharge valuationCharge { get; set; }

    [XmlElementAttribute(Order=2)]
    public taxes taxes { get; set; }

    [XmlElementAttribute(Order=3)]
    public totalOtherChargesDueAgent totalOtherChargesDueAgent { get; set; }

    [XmlElementAttribute(Order=4)]
    public totalOtherChargesDueCarrier totalOtherChargesDueCarrier { get; set; }

    [XmlElementAttribute(Order=5)]
    public chargeSummaryTotal chargeSummaryTotal { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/OtherCharges")]
public enum chargeLineIndicator {
    [XmlEnumAttribute("0")]
    Item0,
    [XmlEnumAttribute("1")]
    Item1,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/OtherCharges")]
public class chargeLine {
    [XmlElementAttribute(Order=0)]
    public chargeLineIndicator indicator { get; set; }
}

// Entitlement of another charge: A = due agent, C = due carrier.
[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/OtherCharges")]
public enum otherChargeItemsEntitlementCode {
    [XmlEnumAttribute("A")]
    Item,
    [XmlEnumAttribute("C")]
    Item1,
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/OtherCharges")]
public class otherChargeItems {
    [XmlElementAttribute(Order=0)]
    public string otherChargeCode { get; set; }

    [XmlElementAttribute(Order=1)]
    public otherChargeItemsEntitlementCode entitlementCode { get; set; }

    [XmlElementAttribute(Order=2)]
    public double chargeAmount { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Fwb/OtherCharges")]
public class otherCharges {
    [XmlElementAttribute(Order=0)]
    public chargeLine chargeLine { get; set; }

    [XmlArrayAttribute(Order=1)]
    [XmlArrayItemAttribute("otherChargeItem", IsNullable=false)]
    public otherChargeItems[] otherChargeDetails { get; set; }
}

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Fwb/OtherControlInformation")]
public class otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation {
    [XmlElementAttribute("countryCode", typeof(countryCode), Order=0)]
    [XmlElementAttribute("customsSecurityAndRegulatoryControlInformation", typeof(customsSecurityAndRegulatoryControlInformation), Order=0)]
    [XmlElementAttribute("information", typeof(information), Order=0)]
    [XmlElementAttribute("supplementaryCustomsSecurityAndRegulatoryControlInformation", typeof(supplementaryCustomsSecurityAndRegulatoryControlInformation), Order=0)]
    public object[] Items { get; set; }
}
