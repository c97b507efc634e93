namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    // Choice and code lists and small parts of the Sequoia API schemas that the message classes of this part refer to.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AccountIdentityType", IncludeInSchema=false)]
    public enum ItemChoiceType {
        [System.Xml.Serialization.XmlEnumAttribute("accountNumber")]
        AccountNumber,
        [System.Xml.Serialization.XmlEnumAttribute("shortCode")]
        ShortCode,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsTransitStatus", IncludeInSchema=false)]
    public enum NctsTransitStatusItemChoiceType {
        localReferenceNumber,
        movementReferenceNumber,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsDeclarationIdentityType", IncludeInSchema=false)]
    public enum CdsReferenceNumnerItemChoiceType {
        [System.Xml.Serialization.XmlEnumAttribute("localReferenceNumber")]
        LocalReferenceNumber,
        [System.Xml.Serialization.XmlEnumAttribute("movementReferenceNumber")]
        MRN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsDeclarationIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsDeclarationIdentityType", IsNullable=true)]
    public class cdsDeclarationIdentityType {
        [System.Xml.Serialization.XmlElementAttribute("localReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("movementReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CdsReferenceNumnerItemChoiceType ItemElementName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Worksheet")]
    public enum worksheetWorksheetType {
        Import,
        Export,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventory")]
    public enum typeOfInventoryRecord {
        masterAwb,
        houseAwb,
        splitConsignment,
        splitConsignmentHouseAwb,
        toBeBuiltMasterAwb,
        toBeBuiltConsolidatedMasterAwb,
        toBeBuiltSplitConsignmentHouseAwb,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/SdcCode")]
    public enum sdcCode {
        C,
        E,
        M,
        T,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationRecordsModifiedSinceRequest")]
    public enum requestTypeOfDeclaration {
        import,
        export,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LookUpRequest")]
    public enum lookupRequestLookupType {
        AirCarrier,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Account")]
    public enum accountProcessingInstruction {
        SaveDoNotUpdate,
        SaveAndUpdate,
    }

    public enum ShipmentIdentifierType {
        Natural,
        ShipmentReference,
    }

    public enum ConsolidationIdentifierType {
        Natural,
        ConsolidationReference,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationDepartureNotification")]
    public enum declarationDepartureNotificationDeclarationType {
        ICR, IFD, SFD, ISD, ISW, IFW, EID, EFD, ECR, ELP, ESP, ESD,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclaration")]
    public enum nctsDeclarationDeclarationType {
        T1,
        T2,
        T2F,
        T2SM,
        TIR,
        [System.Xml.Serialization.XmlEnumAttribute("T-")]
        Item,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclaration")]
    public enum nctsDeclarationItemDeclarationType {
        T1,
        T2,
        T2F,
        T2SM,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclaration")]
    public enum nctsDeclarationProcedureType {
        Normal,
        Simplified,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryDetail")]
    public enum quanebexInventoryDetailConsignmentType {
        aviation_security,
        ground_handling,
        international,
        local,
        other,
        remote_build_up,
        retail_cartage_service,
        special_build_up,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryDetail")]
    public enum quanebexInventoryDetailConsignmentStatus {
        CARGOIMP_RECEIVABLE,
        CONSIGNMENT_SPLIT,
        CONSIGNMENT_VOID,
        FLIGHT_CLOSED,
        FLIGHT_OPENED,
        FLIGHT_SENT,
        FLIGHT_UPDATED,
        FRA_UPDATED,
        INTERNATIONAL_STORES_TRANSFER,
        IN_DECREMENT,
        IT_INTERLINE_BTS_TRANSFER,
        IT_INTERLINE_INWARDS_ARRIVAL,
        IT_INTERLINE_TRANSFER,
        OUT_DECREMENT,
        PALLET_BUILD_COMPLETION_INCOMING_STAGE,
        RFS_SENT,
        SITA_FSU_MESSAGE,
        SPECIAL_CARGO_HELD,
        SPECIAL_CARGO_UNHELD,
        TRANSFER_ARRIVED,
        TRANSFER_DELIVERED,
        TRANSFER_DEPART,
        TRANSFER_ET,
        TRANSFER_MAWB_ULDTALLY,
        TRUCK_CLOSED,
        TRUCK_OPENED,
        TRUCK_SENT,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryDetail")]
    public enum quanebexInventoryDetailCustomsStatus {
        CA, CB, CC, CQ, CR, CS, CT, CU, CW, CX, EC, XA, XC, XH, XN, XO, XS, XX,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CommunityTransit")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CommunityTransit", IsNullable=true)]
    public class communityTransit {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string communityTransitCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AirShipment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AirShipment", IsNullable=true)]
    public class airShipment {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public airCarrier airCarrier { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string flightNumber { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbResponsePartyDetails")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbResponsePartyDetails", IsNullable=true)]
    public class declarationGbResponsePartyDetails {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string partyIdentity { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string partyName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string partyStreet1 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string partyStreet2 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string partyStreet3 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string partyStreet4 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string partyCity { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string partyPostCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string partyCountry { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbTaxlineResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbTaxlineResponse", IsNullable=true)]
    public class declarationGbTaxlineResponse {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string taxType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taxRate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string overrideCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string methodOfPayment { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public monetaryType taxRevenue { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public monetaryType previousTaxRevenue { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbItemResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbItemResponse", IsNullable=true)]
    public class declarationGbItemResponse {
        public declarationGbItemResponse() {
            taxDetails = new List<declarationGbItemResponseTaxDetails>();
            amendedTaxDetails = new List<declarationGbItemResponseAmendedTaxDetails>();
            amendments = new List<declarationGbItemResponseAmendments>();
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string itemNumber { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public monetaryType itemPrice { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public monetaryType licenseValue { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public monetaryType customsDuty { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public monetaryType customsValue { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public monetaryType valueForVat { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public monetaryType vatPayable { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public monetaryType taxRevenue { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public monetaryType statisticalValue { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("taxDetails", Order=9)]
        public List<declarationGbItemResponseTaxDetails> taxDetails { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("amendedTaxDetails", Order=10)]
        public List<declarationGbItemResponseAmendedTaxDetails> amendedTaxDetails { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("amendments", Order=11)]
        public List<declarationGbItemResponseAmendments> amendments { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbItemResponse")]
    public class declarationGbItemResponseTaxDetails {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbTaxlineResponse taxline { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbItemResponse")]
    public class declarationGbItemResponseAmendedTaxDetails {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbItemAmendmentTaxLineResponse amendedTaxline { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbItemResponse")]
    public class declarationGbItemResponseAmendments {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbAmendment amendment { get; set; }
    }
}

namespace CYRETIX.Sequoia.Api
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CtcDeclarationIdentityType", IncludeInSchema=false)]
    public enum CtcDeclarationItemChoiceType {
        [System.Xml.Serialization.XmlEnumAttribute("localReferenceNumber")]
        LocalReferenceNumber,
        [System.Xml.Serialization.XmlEnumAttribute("traderRefUcr")]
        TraderReference,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsWorksheet")]
    public enum cdsWorksheetWorksheetType {
        Import,
        Export,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationAcceptanceNotification")]
    public enum declarationAcceptanceNotificationDeclarationType {
        ICR, IFD, SFD, ISD, ISW, IFW, EID, EFD, ECR, ELP, ESP, ESD,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationArrivedNotification")]
    public enum declarationArrivedNotificationDeclarationType {
        ICR, IFD, SFD, ISD, ISW, IFW, EID, EFD, ECR, ELP, ESP, ESD,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationClearanceNotification")]
    public enum declarationClearanceNotificationDeclarationType {
        ICR, IFD, SFD, ISD, ISW, IFW, EID, EFD, ECR, ELP, ESP, ESD,
    }
}

namespace CYRETIX.Sequoia.Api.Common.Domain.Ens
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/EnsDeclarationIdentityType", IncludeInSchema=false)]
    public enum EnsReferenceItemChoiceType {
        [System.Xml.Serialization.XmlEnumAttribute("localReferenceNumber")]
        LRN,
        [System.Xml.Serialization.XmlEnumAttribute("movementReferenceNumber")]
        MRN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/EnsDeclarationIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/EnsDeclarationIdentityType", IsNullable=true)]
    public class ensDeclarationIdentityType {
        [System.Xml.Serialization.XmlElementAttribute("localReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("movementReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EnsReferenceItemChoiceType ItemElementName { get; set; }
    }
}

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ics2/declarationIdentityType", IncludeInSchema=false)]
    public enum ItemChoiceType {
        localReferenceNumber,
        movementReferenceNumber,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ics2/updateDeclaration", IncludeInSchema=false)]
    public enum IcsIdentifierType {
        [System.Xml.Serialization.XmlEnumAttribute("localReferenceNumber")]
        LRN,
        [System.Xml.Serialization.XmlEnumAttribute("movementReferenceNumber")]
        MRN,
    }

    // Representation status of the ICS2 header: 2 = direct, 3 = indirect representation.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/headerData")]
    public enum headerDataRepresentationStatus {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }

    // Type of person: 1 = natural person, 2 = legal person, 3 = association of persons.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/headerData")]
    public enum headerDataConsignorType {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/headerData")]
    public enum headerDataConsigneeType {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/houseConsignment")]
    public enum houseConsignmentBuyerType {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/houseConsignment")]
    public enum houseConsignmentSellerType {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
}
