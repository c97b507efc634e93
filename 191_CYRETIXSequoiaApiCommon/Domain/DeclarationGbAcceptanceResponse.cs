namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse", IsNullable=true)]
    public class declarationGbAcceptanceResponse {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string reportType { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ICS { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string entryRoute { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string previousEntryRoute { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string statusOfExportEntry { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public currency responseCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime entryTime { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryTimeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime latestPresentationTime { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool latestPresentationTimeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime acceptanceTime { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptanceTimeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string goodsLocationCode { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string acceptanceEpuNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string entryEpuNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string entryNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string entryVersionNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string movementReferenceNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public currency invoiceCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public monetaryType invoiceTotal { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public float invoiceExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public float declarationExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declarationExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public currency declarationCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public monetaryType customsValueForDuty { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public monetaryType customsDutyPayable { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public monetaryType vatValueForDuty { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public monetaryType vatPayable { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public monetaryType deferedRevenue { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public monetaryType immediateRevenue { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public monetaryType revenuePayable { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public monetaryType airTransportCost { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public currency freightChargeCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public monetaryType freightCharge { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public float freightChargeExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightChargeExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public currency invoiceDiscountCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public monetaryType invoiceDiscount { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public float invoiceDiscountExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceDiscountExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public currency insuranceCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public monetaryType insurance { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public float insuranceExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insuranceExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public currency otherChargesCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public monetaryType otherCharges { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public float otherChargesExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherChargesExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public currency vatAdjustmentCurrency { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public monetaryType vatAdjustment { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public float vatAdjustmentExchangeRate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatAdjustmentExchangeRateSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string inventorySystemIdentity { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string submittingTurn { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string declarantTraderIdentity { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public System.DateTime progressPermissionTime { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressPermissionTimeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string reason { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string goodsLocationEpuNumber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string entryType { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string entryIdentifier { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string movementReference { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string userReference { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string inventoryConsignmentReference { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public System.DateTime arrivalTime { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arrivalTimeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public System.DateTime departureTime { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool departureTimeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("summaryTaxDetails", Order=56)]
        public List<declarationGbAcceptanceResponseSummaryTaxDetails> summaryTaxDetails {get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("amendments", Order=57)]
        public List<declarationGbAcceptanceResponseAmendments> amendments { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("accountingRejections", Order=58)]
        public List<declarationGbAcceptanceResponseAccountingRejections> accountingRejections { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public declarationGbAcceptanceResponseWarehouseDetails warehouseDetails { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("itemResponses", Order=60)]
        public List<declarationGbAcceptanceResponseItemResponses> itemResponses {get; set; }

        public declarationGbAcceptanceResponse()
        {
            summaryTaxDetails = new List<declarationGbAcceptanceResponseSummaryTaxDetails>();

            amendments = new List<declarationGbAcceptanceResponseAmendments>();

            accountingRejections = new List<declarationGbAcceptanceResponseAccountingRejections>();

            itemResponses = new List<declarationGbAcceptanceResponseItemResponses>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse")]
    public class declarationGbAcceptanceResponseSummaryTaxDetails {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbTaxlineResponse taxline { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse")]
    public class declarationGbAcceptanceResponseAmendments {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbAmendment declarationAmendment { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse")]
    public class declarationGbAcceptanceResponseAccountingRejections {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbAccountingRejection accountingRejection { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse")]
    public class declarationGbAcceptanceResponseWarehouseDetails {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbWarehouseResponse warehouse { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbAcceptanceResponse")]
    public class declarationGbAcceptanceResponseItemResponses {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbItemResponse itemResponse { get; set; }
    }
}
