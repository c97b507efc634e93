namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsWorksheetReportData")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("cdsWorksheetReportData", Namespace = "cyretix.org.uk/Sequoia/CdsWorksheetReportData", IsNullable = true)]
    public class cdsWorksheetReportData
    {
        private cdsWorksheetIdentityType worksheetReferenceField;

        private string invoiceNumberField;

        private string orderNumberField;

        private string serialNumberField;

        private string purchaseOrderField;

        private string deliveryTermsField;

        private cdsWorksheetReportDataDeliveryTermsLocation deliveryTermsLocationField;

        private int lineNumberField;
        private bool lineNumberFieldSpecified;

        private string lineOrderNumberField;

        private string productCodeField;

        private string skuField;

        private string declarationTypeField;

        private string declarationStatusField;

        private string movementReferenceNumberField;

        private System.DateTime acceptanceDateField;
        private bool acceptanceDateFieldSpecified;

        private decimal quantityField;
        private bool quantityFieldSpecified;

        private decimal unitPriceField;
        private bool unitPriceFieldSpecified;

        private decimal totalValueField;
        private bool totalValueFieldSpecified;

        private string invoiceCurrencyField;

        private decimal invoiceAmountField;
        private bool invoiceAmountFieldSpecified;

        private decimal invoiceExchangeRateField;
        private bool invoiceExchangeRateFieldSpecified;

        private decimal customsValueField;
        private bool customsValueFieldSpecified;

        private decimal valueForVatField;
        private bool valueForVatFieldSpecified;

        private decimal dutyField;
        private bool dutyFieldSpecified;

        private decimal dutyPaidField;
        private bool dutyPaidFieldSpecified;

        private decimal dutyRateField;
        private bool dutyRateFieldSpecified;

        private decimal vatField;
        private bool vatFieldSpecified;

        private decimal vatPaidField;
        private bool vatPaidFieldSpecified;

        private decimal vatRateField;
        private bool vatRateFieldSpecified;

        private decimal otherRevenueField;
        private bool otherRevenueFieldSpecified;

        private decimal otherRevenuePaidField;
        private bool otherRevenuePaidFieldSpecified;

        private decimal revenuePaidField;
        private bool revenuePaidFieldSpecified;

        private int itemNumberField;
        private bool itemNumberFieldSpecified;

        private string procedureCodeField;

        private System.Collections.Generic.List<string> additionalProcedureCodesField;

        private string commodityCodeField;

        private System.Collections.Generic.List<string> additionalCommodityCodesField;

        private decimal supplementaryUnitsField;
        private bool supplementaryUnitsFieldSpecified;

        private string originCountryField;

        private string countryOfPreferentialOriginField;

        private string preferenceField;

        private string quotaField;

        private string currencyField;

        private decimal itemPriceField;
        private bool itemPriceFieldSpecified;

        private decimal statisticalValueField;
        private bool statisticalValueFieldSpecified;

        private decimal netMassField;
        private bool netMassFieldSpecified;

        private decimal grossMassField;
        private bool grossMassFieldSpecified;

        private string representationField;

        private string valuationMethodField;

        private string valuationIndicatorsField;

        private string natureOfTransactionField;

        private string declarationUniqueConsignmentReferenceField;

        private string traderReferenceField;

        private string firstDefermentNumberField;

        private string secondDefermentNumberField;

        private string warehouseIdentityField;

        private string transportIdentificationField;

        private string transportCountryField;

        private string transportModeField;

        private string dispatchCountryField;

        private string destinationCountryField;

        private string loadingAirportField;

        private decimal airTransportCostsField;
        private bool airTransportCostsFieldSpecified;

        private string freightChargesCurrencyField;

        private decimal freightChargesField;
        private bool freightChargesFieldSpecified;

        private decimal freightChargesExchangeRateField;
        private bool freightChargesExchangeRateFieldSpecified;

        private string freightApportionmentField;

        private string discountCurrencyField;

        private decimal discountAmountField;
        private bool discountAmountFieldSpecified;

        private decimal discountExchangeRateField;
        private bool discountExchangeRateFieldSpecified;

        private decimal discountPercentField;
        private bool discountPercentFieldSpecified;

        private string insuranceCurrencyField;

        private decimal insuranceAmountField;
        private bool insuranceAmountFieldSpecified;

        private decimal insuranceExchangeRateField;
        private bool insuranceExchangeRateFieldSpecified;

        private string otherCurrencyField;

        private decimal otherAmountField;
        private bool otherAmountFieldSpecified;

        private decimal otherExchangeRateField;
        private bool otherExchangeRateFieldSpecified;

        private string vatAdjustmentCurrencyField;

        private decimal vatAdjustmentAmountField;
        private bool vatAdjustmentAmountFieldSpecified;

        private decimal vatAdjustmentExchangeRateField;
        private bool vatAdjustmentExchangeRateFieldSpecified;

        private string goodsDescriptionField;

        private string cusCodeField;

        private Declaration.partyType exporterField;

        private Declaration.partyType sellerField;

        private Declaration.partyType buyerField;

        private Declaration.partyType consignorField;

        private Declaration.partyType consigneeField;

        private System.Collections.Generic.List<Declaration.taxline> taxlinesField;

        private System.Collections.Generic.List<Declaration.package> packagesField;

        private System.Collections.Generic.List<Declaration.previousDocument> previousDocumentsField;

        private System.Collections.Generic.List<Declaration.documentAndCertificate> documentsAndCertificatesField;

        private System.Collections.Generic.List<Declaration.additionOrDeduction> additionsAndDeductionsField;

        private System.Collections.Generic.List<Declaration.additionalInformation> aiStatementsField;

        private System.Collections.Generic.List<Declaration.fiscalReference> fiscalReferencesField;

        private System.Collections.Generic.List<Declaration.supplyChainActor> supplyChainActorsField;

        private System.Collections.Generic.List<string> containersField;

        private System.Collections.Generic.List<cdsWorksheetReportDataCustomerDefinedData> customerDefinedValuesField;

        public cdsWorksheetReportData()
        {
            this.customerDefinedValuesField = new System.Collections.Generic.List<cdsWorksheetReportDataCustomerDefinedData>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.supplyChainActorsField = new System.Collections.Generic.List<Declaration.supplyChainActor>();
            this.fiscalReferencesField = new System.Collections.Generic.List<Declaration.fiscalReference>();
            this.aiStatementsField = new System.Collections.Generic.List<Declaration.additionalInformation>();
            this.additionsAndDeductionsField = new System.Collections.Generic.List<Declaration.additionOrDeduction>();
            this.documentsAndCertificatesField = new System.Collections.Generic.List<Declaration.documentAndCertificate>();
            this.previousDocumentsField = new System.Collections.Generic.List<Declaration.previousDocument>();
            this.packagesField = new System.Collections.Generic.List<Declaration.package>();
            this.taxlinesField = new System.Collections.Generic.List<Declaration.taxline>();
            this.consigneeField = new Declaration.partyType();
            this.consignorField = new Declaration.partyType();
            this.buyerField = new Declaration.partyType();
            this.sellerField = new Declaration.partyType();
            this.exporterField = new Declaration.partyType();
            this.additionalCommodityCodesField = new System.Collections.Generic.List<string>();
            this.additionalProcedureCodesField = new System.Collections.Generic.List<string>();
            this.deliveryTermsLocationField = new cdsWorksheetReportDataDeliveryTermsLocation();
            this.worksheetReferenceField = new cdsWorksheetIdentityType();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public cdsWorksheetIdentityType worksheetReference
        {
            get
            {
                return this.worksheetReferenceField;
            }
            set
            {
                this.worksheetReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string invoiceNumber
        {
            get
            {
                return this.invoiceNumberField;
            }
            set
            {
                this.invoiceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string orderNumber
        {
            get
            {
                return this.orderNumberField;
            }
            set
            {
                this.orderNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string serialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string purchaseOrder
        {
            get
            {
                return this.purchaseOrderField;
            }
            set
            {
                this.purchaseOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string deliveryTerms
        {
            get
            {
                return this.deliveryTermsField;
            }
            set
            {
                this.deliveryTermsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public cdsWorksheetReportDataDeliveryTermsLocation deliveryTermsLocation
        {
            get
            {
                return this.deliveryTermsLocationField;
            }
            set
            {
                this.deliveryTermsLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public int lineNumber
        {
            get
            {
                return this.lineNumberField;
            }
            set
            {
                this.lineNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineNumberSpecified
        {
            get
            {
                return this.lineNumberFieldSpecified;
            }
            set
            {
                this.lineNumberFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string lineOrderNumber
        {
            get
            {
                return this.lineOrderNumberField;
            }
            set
            {
                this.lineOrderNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string productCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string declarationType
        {
            get
            {
                return this.declarationTypeField;
            }
            set
            {
                this.declarationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string declarationStatus
        {
            get
            {
                return this.declarationStatusField;
            }
            set
            {
                this.declarationStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string movementReferenceNumber
        {
            get
            {
                return this.movementReferenceNumberField;
            }
            set
            {
                this.movementReferenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public System.DateTime acceptanceDate
        {
            get
            {
                return this.acceptanceDateField;
            }
            set
            {
                this.acceptanceDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptanceDateSpecified
        {
            get
            {
                return this.acceptanceDateFieldSpecified;
            }
            set
            {
                this.acceptanceDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public decimal quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified
        {
            get
            {
                return this.quantityFieldSpecified;
            }
            set
            {
                this.quantityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public decimal unitPrice
        {
            get
            {
                return this.unitPriceField;
            }
            set
            {
                this.unitPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitPriceSpecified
        {
            get
            {
                return this.unitPriceFieldSpecified;
            }
            set
            {
                this.unitPriceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public decimal totalValue
        {
            get
            {
                return this.totalValueField;
            }
            set
            {
                this.totalValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalValueSpecified
        {
            get
            {
                return this.totalValueFieldSpecified;
            }
            set
            {
                this.totalValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string invoiceCurrency
        {
            get
            {
                return this.invoiceCurrencyField;
            }
            set
            {
                this.invoiceCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public decimal invoiceAmount
        {
            get
            {
                return this.invoiceAmountField;
            }
            set
            {
                this.invoiceAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceAmountSpecified
        {
            get
            {
                return this.invoiceAmountFieldSpecified;
            }
            set
            {
                this.invoiceAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public decimal invoiceExchangeRate
        {
            get
            {
                return this.invoiceExchangeRateField;
            }
            set
            {
                this.invoiceExchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceExchangeRateSpecified
        {
            get
            {
                return this.invoiceExchangeRateFieldSpecified;
            }
            set
            {
                this.invoiceExchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public decimal customsValue
        {
            get
            {
                return this.customsValueField;
            }
            set
            {
                this.customsValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customsValueSpecified
        {
            get
            {
                return this.customsValueFieldSpecified;
            }
            set
            {
                this.customsValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public decimal valueForVat
        {
            get
            {
                return this.valueForVatField;
            }
            set
            {
                this.valueForVatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueForVatSpecified
        {
            get
            {
                return this.valueForVatFieldSpecified;
            }
            set
            {
                this.valueForVatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public decimal duty
        {
            get
            {
                return this.dutyField;
            }
            set
            {
                this.dutyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dutySpecified
        {
            get
            {
                return this.dutyFieldSpecified;
            }
            set
            {
                this.dutyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public decimal dutyPaid
        {
            get
            {
                return this.dutyPaidField;
            }
            set
            {
                this.dutyPaidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dutyPaidSpecified
        {
            get
            {
                return this.dutyPaidFieldSpecified;
            }
            set
            {
                this.dutyPaidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public decimal dutyRate
        {
            get
            {
                return this.dutyRateField;
            }
            set
            {
                this.dutyRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dutyRateSpecified
        {
            get
            {
                return this.dutyRateFieldSpecified;
            }
            set
            {
                this.dutyRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public decimal vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatSpecified
        {
            get
            {
                return this.vatFieldSpecified;
            }
            set
            {
                this.vatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public decimal vatPaid
        {
            get
            {
                return this.vatPaidField;
            }
            set
            {
                this.vatPaidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatPaidSpecified
        {
            get
            {
                return this.vatPaidFieldSpecified;
            }
            set
            {
                this.vatPaidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public decimal vatRate
        {
            get
            {
                return this.vatRateField;
            }
            set
            {
                this.vatRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatRateSpecified
        {
            get
            {
                return this.vatRateFieldSpecified;
            }
            set
            {
                this.vatRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public decimal otherRevenue
        {
            get
            {
                return this.otherRevenueField;
            }
            set
            {
                this.otherRevenueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherRevenueSpecified
        {
            get
            {
                return this.otherRevenueFieldSpecified;
            }
            set
            {
                this.otherRevenueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public decimal otherRevenuePaid
        {
            get
            {
                return this.otherRevenuePaidField;
            }
            set
            {
                this.otherRevenuePaidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherRevenuePaidSpecified
        {
            get
            {
                return this.otherRevenuePaidFieldSpecified;
            }
            set
            {
                this.otherRevenuePaidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public decimal revenuePaid
        {
            get
            {
                return this.revenuePaidField;
            }
            set
            {
                this.revenuePaidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revenuePaidSpecified
        {
            get
            {
                return this.revenuePaidFieldSpecified;
            }
            set
            {
                this.revenuePaidFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 32)]
        public int itemNumber
        {
            get
            {
                return this.itemNumberField;
            }
            set
            {
                this.itemNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemNumberSpecified
        {
            get
            {
                return this.itemNumberFieldSpecified;
            }
            set
            {
                this.itemNumberFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        public string procedureCode
        {
            get
            {
                return this.procedureCodeField;
            }
            set
            {
                this.procedureCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 34)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable = false)]
        public System.Collections.Generic.List<string> additionalProcedureCodes
        {
            get
            {
                return this.additionalProcedureCodesField;
            }
            set
            {
                this.additionalProcedureCodesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
        public string commodityCode
        {
            get
            {
                return this.commodityCodeField;
            }
            set
            {
                this.commodityCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 36)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalCommodityCode", IsNullable = false)]
        public System.Collections.Generic.List<string> additionalCommodityCodes
        {
            get
            {
                return this.additionalCommodityCodesField;
            }
            set
            {
                this.additionalCommodityCodesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 37)]
        public decimal supplementaryUnits
        {
            get
            {
                return this.supplementaryUnitsField;
            }
            set
            {
                this.supplementaryUnitsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified
        {
            get
            {
                return this.supplementaryUnitsFieldSpecified;
            }
            set
            {
                this.supplementaryUnitsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 38)]
        public string originCountry
        {
            get
            {
                return this.originCountryField;
            }
            set
            {
                this.originCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 39)]
        public string countryOfPreferentialOrigin
        {
            get
            {
                return this.countryOfPreferentialOriginField;
            }
            set
            {
                this.countryOfPreferentialOriginField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 40)]
        public string preference
        {
            get
            {
                return this.preferenceField;
            }
            set
            {
                this.preferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 41)]
        public string quota
        {
            get
            {
                return this.quotaField;
            }
            set
            {
                this.quotaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 42)]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 43)]
        public decimal itemPrice
        {
            get
            {
                return this.itemPriceField;
            }
            set
            {
                this.itemPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemPriceSpecified
        {
            get
            {
                return this.itemPriceFieldSpecified;
            }
            set
            {
                this.itemPriceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 44)]
        public decimal statisticalValue
        {
            get
            {
                return this.statisticalValueField;
            }
            set
            {
                this.statisticalValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticalValueSpecified
        {
            get
            {
                return this.statisticalValueFieldSpecified;
            }
            set
            {
                this.statisticalValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 45)]
        public decimal netMass
        {
            get
            {
                return this.netMassField;
            }
            set
            {
                this.netMassField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified
        {
            get
            {
                return this.netMassFieldSpecified;
            }
            set
            {
                this.netMassFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 46)]
        public decimal grossMass
        {
            get
            {
                return this.grossMassField;
            }
            set
            {
                this.grossMassField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified
        {
            get
            {
                return this.grossMassFieldSpecified;
            }
            set
            {
                this.grossMassFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 47)]
        public string representation
        {
            get
            {
                return this.representationField;
            }
            set
            {
                this.representationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 48)]
        public string valuationMethod
        {
            get
            {
                return this.valuationMethodField;
            }
            set
            {
                this.valuationMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 49)]
        public string valuationIndicators
        {
            get
            {
                return this.valuationIndicatorsField;
            }
            set
            {
                this.valuationIndicatorsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 50)]
        public string natureOfTransaction
        {
            get
            {
                return this.natureOfTransactionField;
            }
            set
            {
                this.natureOfTransactionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 51)]
        public string declarationUniqueConsignmentReference
        {
            get
            {
                return this.declarationUniqueConsignmentReferenceField;
            }
            set
            {
                this.declarationUniqueConsignmentReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 52)]
        public string traderReference
        {
            get
            {
                return this.traderReferenceField;
            }
            set
            {
                this.traderReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 53)]
        public string firstDefermentNumber
        {
            get
            {
                return this.firstDefermentNumberField;
            }
            set
            {
                this.firstDefermentNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 54)]
        public string secondDefermentNumber
        {
            get
            {
                return this.secondDefermentNumberField;
            }
            set
            {
                this.secondDefermentNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 55)]
        public string warehouseIdentity
        {
            get
            {
                return this.warehouseIdentityField;
            }
            set
            {
                this.warehouseIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 56)]
        public string transportIdentification
        {
            get
            {
                return this.transportIdentificationField;
            }
            set
            {
                this.transportIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 57)]
        public string transportCountry
        {
            get
            {
                return this.transportCountryField;
            }
            set
            {
                this.transportCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 58)]
        public string transportMode
        {
            get
            {
                return this.transportModeField;
            }
            set
            {
                this.transportModeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 59)]
        public string dispatchCountry
        {
            get
            {
                return this.dispatchCountryField;
            }
            set
            {
                this.dispatchCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 60)]
        public string destinationCountry
        {
            get
            {
                return this.destinationCountryField;
            }
            set
            {
                this.destinationCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 61)]
        public string loadingAirport
        {
            get
            {
                return this.loadingAirportField;
            }
            set
            {
                this.loadingAirportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 62)]
        public decimal airTransportCosts
        {
            get
            {
                return this.airTransportCostsField;
            }
            set
            {
                this.airTransportCostsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool airTransportCostsSpecified
        {
            get
            {
                return this.airTransportCostsFieldSpecified;
            }
            set
            {
                this.airTransportCostsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 63)]
        public string freightChargesCurrency
        {
            get
            {
                return this.freightChargesCurrencyField;
            }
            set
            {
                this.freightChargesCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 64)]
        public decimal freightCharges
        {
            get
            {
                return this.freightChargesField;
            }
            set
            {
                this.freightChargesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightChargesSpecified
        {
            get
            {
                return this.freightChargesFieldSpecified;
            }
            set
            {
                this.freightChargesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 65)]
        public decimal freightChargesExchangeRate
        {
            get
            {
                return this.freightChargesExchangeRateField;
            }
            set
            {
                this.freightChargesExchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightChargesExchangeRateSpecified
        {
            get
            {
                return this.freightChargesExchangeRateFieldSpecified;
            }
            set
            {
                this.freightChargesExchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 66)]
        public string freightApportionment
        {
            get
            {
                return this.freightApportionmentField;
            }
            set
            {
                this.freightApportionmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 67)]
        public string discountCurrency
        {
            get
            {
                return this.discountCurrencyField;
            }
            set
            {
                this.discountCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 68)]
        public decimal discountAmount
        {
            get
            {
                return this.discountAmountField;
            }
            set
            {
                this.discountAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountAmountSpecified
        {
            get
            {
                return this.discountAmountFieldSpecified;
            }
            set
            {
                this.discountAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 69)]
        public decimal discountExchangeRate
        {
            get
            {
                return this.discountExchangeRateField;
            }
            set
            {
                this.discountExchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountExchangeRateSpecified
        {
            get
            {
                return this.discountExchangeRateFieldSpecified;
            }
            set
            {
                this.discountExchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 70)]
        public decimal discountPercent
        {
            get
            {
                return this.discountPercentField;
            }
            set
            {
                this.discountPercentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountPercentSpecified
        {
            get
            {
                return this.discountPercentFieldSpecified;
            }
            set
            {
                this.discountPercentFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 71)]
        public string insuranceCurrency
        {
            get
            {
                return this.insuranceCurrencyField;
            }
            set
            {
                this.insuranceCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 72)]
        public decimal insuranceAmount
        {
            get
            {
                return this.insuranceAmountField;
            }
            set
            {
                this.insuranceAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insuranceAmountSpecified
        {
            get
            {
                return this.insuranceAmountFieldSpecified;
            }
            set
            {
                this.insuranceAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 73)]
        public decimal insuranceExchangeRate
        {
            get
            {
                return this.insuranceExchangeRateField;
            }
            set
            {
                this.insuranceExchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insuranceExchangeRateSpecified
        {
            get
            {
                return this.insuranceExchangeRateFieldSpecified;
            }
            set
            {
                this.insuranceExchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 74)]
        public string otherCurrency
        {
            get
            {
                return this.otherCurrencyField;
            }
            set
            {
                this.otherCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 75)]
        public decimal otherAmount
        {
            get
            {
                return this.otherAmountField;
            }
            set
            {
                this.otherAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherAmountSpecified
        {
            get
            {
                return this.otherAmountFieldSpecified;
            }
            set
            {
                this.otherAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 76)]
        public decimal otherExchangeRate
        {
            get
            {
                return this.otherExchangeRateField;
            }
            set
            {
                this.otherExchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherExchangeRateSpecified
        {
            get
            {
                return this.otherExchangeRateFieldSpecified;
            }
            set
            {
                this.otherExchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 77)]
        public string vatAdjustmentCurrency
        {
            get
            {
                return this.vatAdjustmentCurrencyField;
            }
            set
            {
                this.vatAdjustmentCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 78)]
        public decimal vatAdjustmentAmount
        {
            get
            {
                return this.vatAdjustmentAmountField;
            }
            set
            {
                this.vatAdjustmentAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatAdjustmentAmountSpecified
        {
            get
            {
                return this.vatAdjustmentAmountFieldSpecified;
            }
            set
            {
                this.vatAdjustmentAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 79)]
        public decimal vatAdjustmentExchangeRate
        {
            get
            {
                return this.vatAdjustmentExchangeRateField;
            }
            set
            {
                this.vatAdjustmentExchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatAdjustmentExchangeRateSpecified
        {
            get
            {
                return this.vatAdjustmentExchangeRateFieldSpecified;
            }
            set
            {
                this.vatAdjustmentExchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 80)]
        public string goodsDescription
        {
            get
            {
                return this.goodsDescriptionField;
            }
            set
            {
                this.goodsDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 81)]
        public string cusCode
        {
            get
            {
                return this.cusCodeField;
            }
            set
            {
                this.cusCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 82)]
        public Declaration.partyType exporter
        {
            get
            {
                return this.exporterField;
            }
            set
            {
                this.exporterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 83)]
        public Declaration.partyType seller
        {
            get
            {
                return this.sellerField;
            }
            set
            {
                this.sellerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 84)]
        public Declaration.partyType buyer
        {
            get
            {
                return this.buyerField;
            }
            set
            {
                this.buyerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 85)]
        public Declaration.partyType consignor
        {
            get
            {
                return this.consignorField;
            }
            set
            {
                this.consignorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 86)]
        public Declaration.partyType consignee
        {
            get
            {
                return this.consigneeField;
            }
            set
            {
                this.consigneeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 87)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.taxline> taxlines
        {
            get
            {
                return this.taxlinesField;
            }
            set
            {
                this.taxlinesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 88)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.package> packages
        {
            get
            {
                return this.packagesField;
            }
            set
            {
                this.packagesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 89)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.previousDocument> previousDocuments
        {
            get
            {
                return this.previousDocumentsField;
            }
            set
            {
                this.previousDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 90)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.documentAndCertificate> documentsAndCertificates
        {
            get
            {
                return this.documentsAndCertificatesField;
            }
            set
            {
                this.documentsAndCertificatesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 91)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.additionOrDeduction> additionsAndDeductions
        {
            get
            {
                return this.additionsAndDeductionsField;
            }
            set
            {
                this.additionsAndDeductionsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 92)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.additionalInformation> aiStatements
        {
            get
            {
                return this.aiStatementsField;
            }
            set
            {
                this.aiStatementsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 93)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.fiscalReference> fiscalReferences
        {
            get
            {
                return this.fiscalReferencesField;
            }
            set
            {
                this.fiscalReferencesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 94)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<Declaration.supplyChainActor> supplyChainActors
        {
            get
            {
                return this.supplyChainActorsField;
            }
            set
            {
                this.supplyChainActorsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 95)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable = false)]
        public System.Collections.Generic.List<string> containers
        {
            get
            {
                return this.containersField;
            }
            set
            {
                this.containersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 96)]
        [System.Xml.Serialization.XmlArrayItemAttribute("customerDefinedData", IsNullable = false)]
        public System.Collections.Generic.List<cdsWorksheetReportDataCustomerDefinedData> customerDefinedValues
        {
            get
            {
                return this.customerDefinedValuesField;
            }
            set
            {
                this.customerDefinedValuesField = value;
            }
        }
    }
}
