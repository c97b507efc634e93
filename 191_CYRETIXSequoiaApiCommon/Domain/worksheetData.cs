namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "customs-reports.example/Sequoia/WorksheetReportData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "customs-reports.example/Sequoia/WorksheetReportData", IsNullable = true)]
    public class worksheetReportData
    {
        #region Private Backing Store Fields
        private decimal m_CustomsValue;
        private decimal m_Quantity;
        private decimal m_RevenuePaid;
        private decimal m_OtherRevenuePaid;
        private decimal m_VatPaid;
        private decimal m_DutyPaid;
        private decimal m_VatAdjustmentExchangeRate;
        private decimal m_VatAdjustmentAmount;
        private decimal m_OtherExchangeRate;
        private decimal m_OtherAmount;
        private decimal m_InsuranceExchangeRate;
        private decimal m_InsuranceAmount;
        private decimal m_DiscountPercent;
        private decimal m_DiscountExchangeRate;
        private decimal m_DiscountAmount;
        private decimal m_FreightChargesExchangeRate;
        private decimal m_FreightCharges;
        private decimal m_AirTransportCosts;
        private decimal m_NetMass;
        private decimal m_StatisticalValue;
        private decimal m_ItemPrice;
        private decimal m_OtherRevenue;
        private decimal m_VatRate;
        private decimal m_Vat;
        private decimal m_DutyRate;
        private decimal m_Duty;
        private decimal m_ValueForVat;
        private decimal m_LicenceValue;
        private decimal m_InvoiceExchangeRate;
        private decimal m_InvoiceAmount;
        private decimal m_Value;
        private decimal m_UnitPrice;
        private decimal m_SupplementaryUnits;
        private worksheetIdentityType worksheetRefenceField;

        private string invoiceNumberField;

        private string orderNumberField;

        private string incoTermField;

        private string incoTermLocationField;

        private int lineNumberField;

        private bool lineNumberFieldSpecified;

        private string lineOrderNumberField;

        private string productCodeField;

        private string skuField;

        private string declarationTypeField;

        private string entryEpuNumberField;

        private string entryNumberField;

        private System.DateTime entryDateField;

        private bool entryDateFieldSpecified;

        private System.DateTime acceptanceDateField;

        private bool acceptanceDateFieldSpecified;

        private string entryRouteField;

        private string statusOfExportEntryField;

        private decimal quantityField;

        private bool quantityFieldSpecified;

        private decimal unitPriceField;

        private bool unitPriceFieldSpecified;

        private decimal valueField;

        private bool valueFieldSpecified;

        private string invoiceCurrencyField;

        private decimal invoiceAmountField;

        private bool invoiceAmountFieldSpecified;

        private decimal invoiceExchangeRateField;

        private bool invoiceExchangeRateFieldSpecified;

        private decimal customsValueField;

        private bool customsValueFieldSpecified;

        private decimal licenceValueField;

        private bool licenceValueFieldSpecified;

        private decimal valueForVatField;

        private bool valueForVatFieldSpecified;

        private decimal dutyField;

        private bool dutyFieldSpecified;

        private decimal dutyRateField;

        private bool dutyRateFieldSpecified;

        private decimal vatField;

        private bool vatFieldSpecified;

        private decimal vatRateField;

        private bool vatRateFieldSpecified;

        private decimal otherRevenueField;

        private bool otherRevenueFieldSpecified;

        private int itemNumberField;

        private bool itemNumberFieldSpecified;

        private string cpcCodeField;

        private string commodityCodeField;

        private decimal supplementaryUnitsField;

        private bool supplementaryUnitsFieldSpecified;

        private string originCountryField;

        private string preferenceField;

        private string quotaField;

        private decimal itemPriceField;

        private bool itemPriceFieldSpecified;

        private decimal statisticalValueField;

        private bool statisticalValueFieldSpecified;

        private decimal netMassField;

        private bool netMassFieldSpecified;

        private string representationField;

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

        private string officeOfExitField;

        private string movementReferenceNumberField;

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

        private string unDangerousGoodsField;

        private string goodsDescriptionField;

        private string consignorEoriField;

        private string consignorNameField;

        private string consignorStreetField;

        private string consignorCityField;

        private string consignorPostCodeField;

        private string consignorCountryField;

        private string consigneeEoriField;

        private string consigneeNameField;

        private string consigneeStreetField;

        private string consigneeCityField;

        private string consigneePostCodeField;

        private string consigneeCountryField;

        private string aiStatementCode1Field;

        private string aiStatementText1Field;

        private string aiStatementCode2Field;

        private string aiStatementText2Field;

        private string aiStatementCode3Field;

        private string aiStatementText3Field;

        private string aiStatementCode4Field;

        private string aiStatementText4Field;

        private string aiStatementCode5Field;

        private string aiStatementText5Field;

        private decimal dutyPaidField;

        private bool dutyPaidFieldSpecified;

        private decimal vatPaidField;

        private bool vatPaidFieldSpecified;

        private decimal otherRevenuePaidField;

        private bool otherRevenuePaidFieldSpecified;

        private decimal revenuePaidField;

        private bool revenuePaidFieldSpecified;
        #endregion
        #region Public Properties
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public worksheetIdentityType worksheetRefence
        {
            get
            {
                return this.worksheetRefenceField;
            }
            set
            {
                this.worksheetRefenceField = value;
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
        public string incoTerm
        {
            get
            {
                return this.incoTermField;
            }
            set
            {
                this.incoTermField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string incoTermLocation
        {
            get
            {
                return this.incoTermLocationField;
            }
            set
            {
                this.incoTermLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string entryEpuNumber
        {
            get
            {
                return this.entryEpuNumberField;
            }
            set
            {
                this.entryEpuNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string entryNumber
        {
            get
            {
                return this.entryNumberField;
            }
            set
            {
                this.entryNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public System.DateTime entryDate
        {
            get
            {
                return this.entryDateField;
            }
            set
            {
                this.entryDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateSpecified
        {
            get
            {
                return this.entryDateFieldSpecified;
            }
            set
            {
                this.entryDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string entryRoute
        {
            get
            {
                return this.entryRouteField;
            }
            set
            {
                this.entryRouteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string statusOfExportEntry
        {
            get
            {
                return this.statusOfExportEntryField;
            }
            set
            {
                this.statusOfExportEntryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public decimal quantity
        {
            get
            {
                return m_Quantity;
            }
            set
            {
                this.m_Quantity = decimal.Round(value, 3);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public decimal unitPrice
        {
            get
            {
                return m_UnitPrice;
            }
            set
            {
                this.m_UnitPrice = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public decimal value
        {
            get
            {
                return m_Value;
            }
            set
            {
                this.m_Value = decimal.Round(value, 3);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified
        {
            get
            {
                return this.valueFieldSpecified;
            }
            set
            {
                this.valueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public decimal invoiceAmount
        {
            get
            {
                return m_InvoiceAmount;
            }
            set
            {
                this.m_InvoiceAmount = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public decimal invoiceExchangeRate
        {
            get
            {
                return m_InvoiceExchangeRate;
            }
            set
            {
                this.m_InvoiceExchangeRate = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public decimal customsValue
        {
            get
            {
                return m_CustomsValue;
            }
            set
            {
                this.m_CustomsValue = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public decimal licenceValue
        {
            get
            {
                return m_LicenceValue;
            }
            set
            {
                this.m_LicenceValue = decimal.Round(value, 2);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool licenceValueSpecified
        {
            get
            {
                return this.licenceValueFieldSpecified;
            }
            set
            {
                this.licenceValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public decimal valueForVat
        {
            get
            {
                return m_ValueForVat;
            }
            set
            {
                this.m_ValueForVat = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public decimal duty
        {
            get
            {
                return m_Duty;
            }
            set
            {
                this.m_Duty = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public decimal dutyRate
        {
            get
            {
                return m_DutyRate;
            }
            set
            {
                this.m_DutyRate = decimal.Round(value, 1);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public decimal vat
        {
            get
            {
                return m_Vat;
            }
            set
            {
                this.m_Vat = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public decimal vatRate
        {
            get
            {
                return m_VatRate;
            }
            set
            {
                this.m_VatRate = decimal.Round(value, 1);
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
                return m_OtherRevenue;
            }
            set
            {
                this.m_OtherRevenue = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public string cpcCode
        {
            get
            {
                return this.cpcCodeField;
            }
            set
            {
                this.cpcCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 32)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        public decimal supplementaryUnits
        {
            get
            {
                return m_SupplementaryUnits;
            }
            set
            {
                this.m_SupplementaryUnits = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 36)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 37)]
        public decimal itemPrice
        {
            get
            {
                return m_ItemPrice;
            }
            set
            {
                this.m_ItemPrice = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 38)]
        public decimal statisticalValue
        {
            get
            {
                return m_StatisticalValue;
            }
            set
            {
                this.m_StatisticalValue = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 39)]
        public decimal netMass
        {
            get
            {
                return m_NetMass;
            }
            set
            {
                this.m_NetMass = decimal.Round(value, 3);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 40)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 41)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 42)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 43)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 44)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 45)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 46)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 47)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 48)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 49)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 50)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 51)]
        public string officeOfExit
        {
            get
            {
                return this.officeOfExitField;
            }
            set
            {
                this.officeOfExitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 52)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 53)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 54)]
        public decimal airTransportCosts
        {
            get
            {
                return m_AirTransportCosts;
            }
            set
            {
                this.m_AirTransportCosts = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 55)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 56)]
        public decimal freightCharges
        {
            get
            {
                return m_FreightCharges;
            }
            set
            {
                this.m_FreightCharges = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 57)]
        public decimal freightChargesExchangeRate
        {
            get
            {
                return m_FreightChargesExchangeRate;
            }
            set
            {
                this.m_FreightChargesExchangeRate = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 58)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 59)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 60)]
        public decimal discountAmount
        {
            get
            {
                return m_DiscountAmount;
            }
            set
            {
                this.m_DiscountAmount = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 61)]
        public decimal discountExchangeRate
        {
            get
            {
                return m_DiscountExchangeRate;
            }
            set
            {
                this.m_DiscountExchangeRate = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 62)]
        public decimal discountPercent
        {
            get
            {
                return m_DiscountPercent;
            }
            set
            {
                this.m_DiscountPercent = decimal.Round(value, 3);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 63)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 64)]
        public decimal insuranceAmount
        {
            get
            {
                return m_InsuranceAmount;
            }
            set
            {
                this.m_InsuranceAmount = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 65)]
        public decimal insuranceExchangeRate
        {
            get
            {
                return m_InsuranceExchangeRate;
            }
            set
            {
                this.m_InsuranceExchangeRate = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 66)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 67)]
        public decimal otherAmount
        {
            get
            {
                return m_OtherAmount;
            }
            set
            {
                this.m_OtherAmount = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 68)]
        public decimal otherExchangeRate
        {
            get
            {
                return m_OtherExchangeRate;
            }
            set
            {
                this.m_OtherExchangeRate = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 69)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 70)]
        public decimal vatAdjustmentAmount
        {
            get
            {
                return m_VatAdjustmentAmount;
            }
            set
            {
                this.m_VatAdjustmentAmount = decimal.Round(value, 2);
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 71)]
        public decimal vatAdjustmentExchangeRate
        {
            get
            {
                return m_VatAdjustmentExchangeRate;
            }
            set
            {
                this.m_VatAdjustmentExchangeRate = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 72)]
        public string unDangerousGoods
        {
            get
            {
                return this.unDangerousGoodsField;
            }
            set
            {
                this.unDangerousGoodsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 73)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 74)]
        public string consignorEori
        {
            get
            {
                return this.consignorEoriField;
            }
            set
            {
                this.consignorEoriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 75)]
        public string consignorName
        {
            get
            {
                return this.consignorNameField;
            }
            set
            {
                this.consignorNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 76)]
        public string consignorStreet
        {
            get
            {
                return this.consignorStreetField;
            }
            set
            {
                this.consignorStreetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 77)]
        public string consignorCity
        {
            get
            {
                return this.consignorCityField;
            }
            set
            {
                this.consignorCityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 78)]
        public string consignorPostCode
        {
            get
            {
                return this.consignorPostCodeField;
            }
            set
            {
                this.consignorPostCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 79)]
        public string consignorCountry
        {
            get
            {
                return this.consignorCountryField;
            }
            set
            {
                this.consignorCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 80)]
        public string consigneeEori
        {
            get
            {
                return this.consigneeEoriField;
            }
            set
            {
                this.consigneeEoriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 81)]
        public string consigneeName
        {
            get
            {
                return this.consigneeNameField;
            }
            set
            {
                this.consigneeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 82)]
        public string consigneeStreet
        {
            get
            {
                return this.consigneeStreetField;
            }
            set
            {
                this.consigneeStreetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 83)]
        public string consigneeCity
        {
            get
            {
                return this.consigneeCityField;
            }
            set
            {
                this.consigneeCityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 84)]
        public string consigneePostCode
        {
            get
            {
                return this.consigneePostCodeField;
            }
            set
            {
                this.consigneePostCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 85)]
        public string consigneeCountry
        {
            get
            {
                return this.consigneeCountryField;
            }
            set
            {
                this.consigneeCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 86)]
        public string aiStatementCode1
        {
            get
            {
                return this.aiStatementCode1Field;
            }
            set
            {
                this.aiStatementCode1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 87)]
        public string aiStatementText1
        {
            get
            {
                return this.aiStatementText1Field;
            }
            set
            {
                this.aiStatementText1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 88)]
        public string aiStatementCode2
        {
            get
            {
                return this.aiStatementCode2Field;
            }
            set
            {
                this.aiStatementCode2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 89)]
        public string aiStatementText2
        {
            get
            {
                return this.aiStatementText2Field;
            }
            set
            {
                this.aiStatementText2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 90)]
        public string aiStatementCode3
        {
            get
            {
                return this.aiStatementCode3Field;
            }
            set
            {
                this.aiStatementCode3Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 91)]
        public string aiStatementText3
        {
            get
            {
                return this.aiStatementText3Field;
            }
            set
            {
                this.aiStatementText3Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 92)]
        public string aiStatementCode4
        {
            get
            {
                return this.aiStatementCode4Field;
            }
            set
            {
                this.aiStatementCode4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 93)]
        public string aiStatementText4
        {
            get
            {
                return this.aiStatementText4Field;
            }
            set
            {
                this.aiStatementText4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 94)]
        public string aiStatementCode5
        {
            get
            {
                return this.aiStatementCode5Field;
            }
            set
            {
                this.aiStatementCode5Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 95)]
        public string aiStatementText5
        {
            get
            {
                return this.aiStatementText5Field;
            }
            set
            {
                this.aiStatementText5Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 96)]
        public decimal dutyPaid
        {
            get
            {
                return m_DutyPaid;
            }
            set
            {
                this.m_DutyPaid = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 97)]
        public decimal vatPaid
        {
            get
            {
                return m_VatPaid;
            }
            set
            {
                this.m_VatPaid = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 98)]
        public decimal otherRevenuePaid
        {
            get
            {
                return m_OtherRevenuePaid;
            }
            set
            {
                this.m_OtherRevenuePaid = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 99)]
        public decimal revenuePaid
        {
            get
            {
                return m_RevenuePaid;
            }
            set
            {
                this.m_RevenuePaid = value;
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
        #endregion
    }
}
