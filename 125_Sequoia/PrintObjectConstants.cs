namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// Constants used when translating messages into print objects
    /// </summary>
    internal static class PrintObjectConstants
    {
        // Attributes

        /// <summary>
        /// The default attribute name value.
        /// </summary>
        public const string DefaultAttributeName = "value";

        /// <summary>
        /// The header element name.
        /// </summary>
        public const string HeaderElementName = "header";

        /// <summary>
        /// The items element name.
        /// </summary>
        public const string ItemsElementName = "items";

        /// <summary>
        /// The report type element name.
        /// </summary>
        public const string ReportTypeElementName = "reportType";

        /// <summary>
        /// The report type code attribute name.
        /// </summary>
        public const string ReportTypeCodeAttributeName = "code";

        /// <summary>
        /// The report type name attribute name.
        /// </summary>
        public const string ReportTypeNameAttributeName = "name";

        /// <summary>
        /// The report owners element name.
        /// </summary>
        public const string ReportOwnersElementName = "reportOwners";

        /// <summary>
        /// The report owner element name.
        /// </summary>
        public const string ReportOwnerElementName = "reportOwner";

        /// <summary>
        /// The latest presentation date element name.
        /// </summary>
        public const string LatestPresentationDateElementName = "latestPresentationDate";

        /// <summary>
        /// The entry acceptance date element name.
        /// </summary>
        public const string EntryAcceptanceDateElementName = "entryAcceptanceDate";

        /// <summary>
        /// The entry date element name.
        /// </summary>
        public const string EntryDateElementName = "entryDate";

        /// <summary>
        /// The arrival date element name
        /// </summary>
        public const string ArrivalDateElementName = "arrivalDate";
        
        /// <summary>
        /// The departed date element name
        /// </summary>
        public const string DepartedDateElementName = "departedDate";

        /// <summary>
        /// The PTP date element name
        /// </summary>
        public const string PermissionToProgressDateElementName = "permissionToProgressDate";

        /// <summary>
        /// The entry number element name.
        /// </summary>
        public const string EntryNumberElementName = "entryNumber";

        /// <summary>
        /// The entry reference element name.
        /// </summary>
        public const string EntryReferenceElementName = "entryReference";

        /// <summary>
        /// The entry version number element name.
        /// </summary>
        public const string EntryVersionNumberElementName = "entryVersionNumber";

        /// <summary>
        /// The entry type element name.
        /// </summary>
        public const string EntryTypeElementName = "entryType";

        /// <summary>
        /// The entry identifier element name.
        /// </summary>
        public const string EntryIdentifierElementName = "entryIdentifier";

        /// <summary>
        /// The user reference element name.
        /// </summary>
        public const string UserReferenceElementName = "userReference";

        /// <summary>
        /// The declaration UCR element name.
        /// </summary>
        public const string DeclarationUcrElementName = "declarationUcr";

        /// <summary>
        /// The declaration UCR part number element name.
        /// </summary>
        public const string DeclarationUcrPartNumberElementName = "declarationUcrPartNumber";

        /// <summary>
        /// The master UCR element name.
        /// </summary>
        public const string MasterUcrElementName = "masterUcr";

        /// <summary>
        /// The movement reference element name.
        /// </summary>
        public const string MovementReferenceElementName = "movementReference";

        /// <summary>
        /// The movement reference number element name.
        /// </summary>
        public const string MovementReferenceNumberElementName = "movementReferenceNumber";

        /// <summary>
        /// The inventory system identity element name.
        /// </summary>
        public const string InventorySystemIdentityElementName = "inventorySystemIdentity";

        /// <summary>
        /// The status of the export entry element name
        /// </summary>
        public const string StatusOfExportEntryElementName = "statusOfExportEntry";
        
        /// <summary>
        /// The entry route element name
        /// </summary>
        public const string EntryRouteElementName = "entryRoute";

        /// <summary>
        /// The ICS code element name
        /// </summary>
        public const string IcsCodeElementName = "icsCode";

        /// <summary>
        /// The previous route of entry element name.
        /// </summary>
        public const string PreviousRouteOfEntryElementName = "previousRouteOfEntry";

        /// <summary>
        /// The customs status element name.
        /// </summary>
        public const string CustomsStatusElementName = "customsStatus";

        /// <summary>
        /// The entry status element name.
        /// </summary>
        public const string EntryStatusElementName = "entryStatus";

        /// <summary>
        /// The trader reference element name.
        /// </summary>
        public const string TraderReferenceElementName = "traderReference";

        /// <summary>
        /// The reason element name
        /// </summary>
        public const string ReasonElementName = "reason";

        /// <summary>
        /// Error Message element name
        /// </summary>
        public const string ErrorMessageElementName = "errorMessage";

        /// <summary>
        /// The goods location element name.
        /// </summary>
        public const string GoodsLocationElementName = "goodsLocation";

        /// <summary>
        /// The office of import export element name.
        /// </summary>
        public const string OfficeOfImportExportEpuElementName = "officeOfImportExportEpu";

        /// <summary>
        /// The office of import export element name.
        /// </summary>
        public const string OfficeOfImportExportEpsElementName = "officeOfImportExportEps";

        /// <summary>
        /// The customs location where entry submmitted element name.
        /// </summary>
        public const string CustomsLocationWhereEntrySubmittedEpuElementName =
            "customsLocationWhereEntrySubmittedEpu";

        /// <summary>
        /// The customs location where entry submmitted element name.
        /// </summary>
        public const string CustomsLocationWhereEntrySubmittedEpsElementName =
            "customsLocationWhereEntrySubmittedEps";

        /// <summary>
        /// The submitting trader element name.
        /// </summary>
        public const string SubmittingTraderElementName = "submittingTrader";

        /// <summary>
        /// The warehouse premises element name.
        /// </summary>
        public const string WarehousePremisesElementName = "warehousePremises";

        /// <summary>
        /// The supervising office element name.
        /// </summary>
        public const string SupervisingOfficeElementName = "supervisingOffice";

        /// <summary>
        /// The declarant trader identity element name.
        /// </summary>
        public const string DeclarantTraderIdentityElementName = "declarantTraderIdentity";

        /// <summary>
        /// The consignor details element name.
        /// </summary>
        public const string ConsignorDetailsElementName = "consignorDetails";

        /// <summary>
        /// The consignee details element name.
        /// </summary>
        public const string ConsigneeDetailsElementName = "consigneeDetails";

        /// <summary>
        /// The trader identity attribute name.
        /// </summary>
        public const string TraderIdentityAttributeName = "traderIdentity";

        /// <summary>
        /// The trader name attribute name.
        /// </summary>
        public const string TraderNameAttributeName = "name";

        /// <summary>
        /// The premises code attribute name.
        /// </summary>
        public const string PremisesCodeAttributeName = "code";

        /// <summary>
        /// The premises name attribute name.
        /// </summary>
        public const string PremisesNameAttributeName = "name";

        /// <summary>
        /// The premises street attribute name.
        /// </summary>
        public const string PremisesStreetAttributeName = "street";

        /// <summary>
        /// The premises street2 attribute name.
        /// </summary>
        public const string PremisesStreet2AttributeName = "street2";

        /// <summary>
        /// The premises street3 attribute name.
        /// </summary>
        public const string PremisesStreet3AttributeName = "street3";

        /// <summary>
        /// The premises street4 attribute name.
        /// </summary>
        public const string PremisesStreet4AttributeName = "street4";

        /// <summary>
        /// The premises city attribute name.
        /// </summary>
        public const string PremisesCityAttributeName = "city";

        /// <summary>
        /// The premises post code attribute name.
        /// </summary>
        public const string PremisesPostCodeAttributeName = "postCode";

        /// <summary>
        /// The premises country code attribute name.
        /// </summary>
        public const string PremisesCountryCodeAttributeName = "countryCode";

        /// <summary>
        /// The total value for customs duty element name.
        /// </summary>
        public const string TotalValueForCustomsDutyElementName = "totalValueForCustomsDuty";

        /// <summary>
        /// The total customs duty payable element name.
        /// </summary>
        public const string TotalCustomsDutyPayableElementName = "totalCustomsDutyPayable";

        /// <summary>
        /// The total value for vat element name.
        /// </summary>
        public const string TotalValueForVatElementName = "totalValueForVat";

        /// <summary>
        /// The total vat payable element name.
        /// </summary>
        public const string TotalVatPayableElementName = "totalVatPayable";

        /// <summary>
        /// The total deferred revenue element name.
        /// </summary>
        public const string TotalDeferredRevenueElementName = "totalDeferredRevenue";

        /// <summary>
        /// The total immediately payable element name.
        /// </summary>
        public const string TotalImmediatelyPayableElementName = "totalImmediatelyPayable";

        /// <summary>
        /// The total revenue payable element name.
        /// </summary>
        public const string TotalRevenuePayableElementName = "totalRevenuePayable";

        /// <summary>
        /// The air transport costs element name.
        /// </summary>
        public const string AirTransportCostsElementName = "airTransportCosts";

        /// <summary>
        /// The freight charge details element name.
        /// </summary>
        public const string FreightChargeDetailsElementName = "freightChargeDetails";

        /// <summary>
        /// The allowable discount details element name.
        /// </summary>
        public const string AllowableDiscountDetailsElementName = "allowableDiscountDetails";

        /// <summary>
        /// The insurance details element name.
        /// </summary>
        public const string InsuranceDetailsElementName = "insuranceDetails";

        /// <summary>
        /// The other charges details element name.
        /// </summary>
        public const string OtherChargesDetailsElementName = "otherChargesDetails";

        /// <summary>
        /// The vat adjustment details element name.
        /// </summary>
        public const string VatAdjustmentDetailsElementName = "vatAdjustmentDetails";

        /// <summary>
        /// The invoice total details element name.
        /// </summary>
        public const string InvoiceTotalDetailsElementName = "invoiceTotalDetails";

        /// <summary>
        /// The declared currency element name.
        /// </summary>
        public const string DeclaredCurrencyElementName = "declaredCurrency";

        /// <summary>
        /// The total value attribute name.
        /// </summary>
        public const string TotalValueAttributeName = "total";

        /// <summary>
        /// The currency attribute name.
        /// </summary>
        public const string CurrencyAttributeName = "currency";

        /// <summary>
        /// The exchange rate attribute name.
        /// </summary>
        public const string ExchangeRateAttributeName = "exchangeRate";

        /// <summary>
        /// The item element name.
        /// </summary>
        public const string ItemElementName = "item";

        /// <summary>
        /// The item number attribute name.
        /// </summary>
        public const string ItemNumberAttributeName = "number";

        /// <summary>
        /// The header taxlines element name.
        /// </summary>
        public const string HeaderTaxlinesElementName = "headerTaxlines";

        /// <summary>
        /// The item taxlines element name.
        /// </summary>
        public const string ItemTaxlinesElementName = "itemTaxlines";

        /// <summary>
        /// The taxline details element name.
        /// </summary>
        public const string TaxlineDetailsElementName = "taxlineDetails";

        /// <summary>
        /// The revenue attribute name for revenue elements
        /// </summary>
        public const string RevenueAttributeName = "revenue";

        /// <summary>
        /// The tax type attribute name for taxline details elements
        /// </summary>
        public const string TaxTypeAttributeName = "taxType";

        /// <summary>
        /// The payment method attribute name for taxline details elements
        /// </summary>
        public const string PaymentMethodAttributeName = "paymentMethod";

        /// <summary>
        /// The tax rate attribute name for taxline details elements
        /// </summary>
        public const string TaxRateAttributeName = "taxRate";

        /// <summary>
        /// The tax override code attribute name for taxline elements
        /// </summary>
        public const string TaxOverrideCodeAttributeName = "taxOverrideCode";

        /// <summary>
        /// The licence value element name.
        /// </summary>
        public const string LicenceValueElementName = "licenceValue";

        /// <summary>
        /// The customs value element name.
        /// </summary>
        public const string CustomsValueElementName = "customsValue";

        /// <summary>
        /// The customs duty element name.
        /// </summary>
        public const string CustomsDutyElementName = "customsDuty";

        /// <summary>
        /// The value for vat element name.
        /// </summary>
        public const string ValueForVatElementName = "valueForVat";

        /// <summary>
        /// The vat payable element name.
        /// </summary>
        public const string VatPayableElementName = "vatPayable";

        /// <summary>
        /// The item price element name.
        /// </summary>
        public const string ItemPriceElementName = "itemPrice";

        /// <summary>
        /// The statistical value element name.
        /// </summary>
        public const string StatisticalValueElementName = "statisticalValue";

        /// <summary>
        /// The intershedremoval root element name
        /// </summary>
        public const string InterShedRemovalRootElementName = "interShedRemoval";

        /// <summary>
        /// The air waybill prefix element name
        /// </summary>
        public const string AirWaybillPrefixElementName = "airWaybillPrefix";

        /// <summary>
        /// The air waybill master element name
        /// </summary>
        public const string AirWaybillMasterElementName = "airWaybillMaster";

        /// <summary>
        /// The air waybill house element name
        /// </summary>
        public const string AirWaybillHouseElementName = "airWaybillHouse";

        /// <summary>
        /// The split reference element name
        /// </summary>
        public const string SplitReferenceElementName = "splitReference";

        /// <summary>
        /// The origin shed element name
        /// </summary>
        public const string OriginShedElementName = "originShed";

        /// <summary>
        /// The origin shed location element name
        /// </summary>
        public const string OriginShedLocationElementName = "originShedLocation";

        /// <summary>
        /// The recipient code element name
        /// </summary>
        public const string RecipientCodeElementName = "recipientCode";

        /// <summary>
        /// The recipient name element name
        /// </summary>
        public const string RecipientNameElementName = "recipientName";

        /// <summary>
        /// The airport of origin element name
        /// </summary>
        public const string AirportOfOriginElementName = "airportOfOrigin";

        /// <summary>
        /// The airport of destination element name
        /// </summary>
        public const string AirportOfDestinationElementName = "airportOfDestination";

        /// <summary>
        /// The shipment description code element name
        /// </summary>
        public const string ShipmentDescriptionCodeElementName = "shipmentDescriptionCode";

        /// <summary>
        /// The carrier code element name
        /// </summary>
        public const string CarrierCodeElementName = "carrierCode";

        /// <summary>
        /// The flight number element name
        /// </summary>
        public const string FlightNumberElementName = "flightNumber";

        /// <summary>
        /// The flight date element name
        /// </summary>
        public const string FlightDateElementName = "flightDate";

        /// <summary>
        /// The nominated agent code element name
        /// </summary>
        public const string NominatedAgentCodeElementName = "nominatedAgentCode";

        /// <summary>
        /// The nominated agent name element name
        /// </summary>
        public const string NominatedAgentNameElementName = "nominatedAgentName";

        /// <summary>
        /// The pieces number element name
        /// </summary>
        public const string PiecesExpectedElementName = "piecesExpected";

        /// <summary>
        /// Gross Weight element name
        /// </summary>
        public const string GrossWeightElementName = "grossWeight";

        /// <summary>
        /// Unit of Measure element name
        /// </summary>
        public const string UnitofMeasureElementName = "unitOfMeasure";

        /// <summary>
        /// Goods Description eleemnt name
        /// </summary>
        public const string GoodsDescriptionElementName = "goodsDescription";

        /// <summary>
        /// Error Messages element name
        /// </summary>
        public const string ErrorMessagesElementName = "errorMessages";

        /// <summary>
        /// Original Message Tyoe element name
        /// </summary>
        public const string OriginalMessageTypeElementName = "originalMessageType";

        /// <summary>
        /// Job Reference element name
        /// </summary>
        public const string JobReferenceElementName = "jobReference";

        /// <summary>
        /// Sender element name for renominate edi->xml translation
        /// </summary>
        public const string RenominateSenderElementName = "sender";

        /// <summary>
        /// Consignment details element name for renominate edi->xml translation
        /// </summary>
        public const string RenominateConsignmentDetailsName = "consignmentDetails";

        /// <summary>
        /// Nominated Party element name for renominate edi->xml translation
        /// </summary>
        public const string RenominateNominatedPartyName = "renominatedAgent";

        /// <summary>
        /// Master Consignment element name for renominate edi->xml translation
        /// </summary>
        public const string RenominateMasterConsignmentName = "master";

        /// <summary>
        /// House Consignment element name for renominate edi->xml translation
        /// </summary>
        public const string RenominateHouseConsignmentName = "house";

        /// <summary>
        /// Split Consignment element name for renominate edi->xml translation
        /// </summary>
        public const string RenominateSplitReferenceName = "split";

        /// <summary>
        /// Default attribute name for renominate edi->xml translation
        /// </summary>
        public const string RenominateAttributeName = "value";
    }
}
