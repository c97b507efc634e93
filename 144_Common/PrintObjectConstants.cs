using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Reporting.Common
{
    /// <summary>
    /// The constants used in a print object (generic bean) required for printed output.
    /// </summary>
    public static class PrintObjectConstants
    {
        /// <summary>
        /// The attribute that always contain the element content.
        /// </summary>
        public const string DefaultAttributeName = "value";

        /// <summary>
        /// The name of the element containing all column names.
        /// </summary>
        public const string HeaderElementName = "header";
        /// <summary>
        /// The name of the element containing all row values.
        /// </summary>
        public const string ItemsElementName = "items";

        /// <summary>
        /// The element name containing the report type.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "type", Justification = "Coding guidelines allow generic references to entry type")]
        public const string ReportTypeElementName = "reportType";
        /// <summary>
        /// The name of the attribute which always holds the code for an element.
        /// </summary>
        public const string ReportTypeCodeAttributeName = "code";
        /// <summary>
        /// The name of the attribute which always holds the name for an element.
        /// </summary>
        public const string ReportTypeNameAttributeName = "name";

        /// <summary>
        /// The element name for a list of report owners.
        /// </summary>
        public const string ReportOwnersElementName = "reportOwners";

        /// <summary>
        /// The element name for a single report owner.
        /// </summary>
        public const string ReportOwnerElementName = "reportOwner";

        /// <summary>
        /// The element name for declarant details.
        /// </summary>
        public const string DeclarantDetailsElementName = "declarantDetails";

        /// <summary>
        /// The element name for customer details.
        /// </summary>
        public const string CustomerInformationElementName = "customerInformation";

        /// <summary>
        /// The element name for object id (aka entry identifier) details.
        /// </summary>
        public const string ObjectIdElementName = "objectId";

        /// <summary>
        /// The element name for latest presentation date details.
        /// </summary>
        public const string LatestPresentationDateElementName = "latestPresentationDate";

        /// <summary>
        /// The element name for entry acceptance date details.
        /// </summary>
        public const string EntryAcceptanceDateElementName = "entryAcceptanceDate";

        /// <summary>
        /// The element name for date of entry details.
        /// </summary>
        public const string EntryDateElementName = "entryDate";

        /// <summary>
        /// The element name for arrival date details.
        /// </summary>
        public const string ArrivalDateElementName = "arrivalDate";

        /// <summary>
        /// The element name for departed date element name.
        /// </summary>
        public const string DepartedDateElementName = "departedDate";

        /// <summary>
        /// The element name for permission to progress date element name.
        /// </summary>
        public const string PermissionToProgressDateElementName = "permissionToProgressDate";

        /// <summary>
        /// The element name for entry number details.
        /// </summary>
        public const string EntryNumberElementName = "entryNumber";

        /// <summary>
        /// The element name for entry reference details.
        /// </summary>
        public const string EntryReferenceElementName = "entryReference";

        /// <summary>
        /// The element name for entry version number details.
        /// </summary>
        public const string EntryVersionNumberElementName = "entryVersionNumber";

        /// <summary>
        /// The element name for entry type details.
        /// </summary>
        public const string EntryTypeElementName = "entryType";

        /// <summary>
        /// The element name of entry identifier details.
        /// </summary>
        public const string EntryIdentifierElementName = "entryIdentifier";

        /// <summary>
        /// The element name for user reference details.
        /// </summary>
        public const string UserReferenceElementName = "userReference";

        /// <summary>
        /// The element name for declaration UCR details.
        /// </summary>
        public const string DeclarationUcrElementName = "declarationUcr";

        /// <summary>
        /// The element name for declaration UCR part number details.
        /// </summary>
        public const string DeclarationUcrPartNumberElementName = "declarationUcrPartNumber";

        /// <summary>
        /// The element name for master UCR details.
        /// </summary>
        public const string MasterUcrElementName = "masterUcr";

        /// <summary>
        /// The element name for Movement Reference.
        /// </summary>
        public const string MovementReferenceElementName = "movementReference";

        /// <summary>
        /// The element name for Movement Reference Number.
        /// </summary>
        public const string MovementReferenceNumberElementName = "movementReferenceNumber";

        /// <summary>
        /// The element name for inventory system id details.
        /// </summary>
        public const string InventorySystemIdentityElementName = "inventorySystemIdentity";

        /// <summary>
        /// The element name for Status of Export Entry Element
        /// </summary>
        public const string StatusOfExportEntryElementName = "statusOfExportEntry";

        /// <summary>
        /// Element Name for Entry Route
        /// </summary>
        public const string EntryRouteElementName = "entryRoute";

        /// <summary>
        /// Element Name for ICS Code
        /// </summary>
        public const string IcsCodeElementName = "icsCode";

        /// <summary>
        /// Element Name for Previous Route of Entry
        /// </summary>
        public const string PreviousRouteOfEntryElementName = "previousRouteOfEntry";

        /// <summary>
        /// Element Name for Customs Status
        /// </summary>
        public const string CustomsStatusElementName = "customsStatus";

        /// <summary>
        /// Element Name for Entry Status
        /// </summary>
        public const string EntryStatusElementName = "entryStatus";

        /// <summary>
        /// The element name for trader reference details.
        /// </summary>
        public const string TraderReferenceElementName = "traderReference";

        /// <summary>
        /// The element name for reason details.
        /// </summary>
        public const string ReasonElementName = "reason";

        /// <summary>
        /// The element name for error message details.
        /// </summary>
        public const string ErrorMessageElementName = "errorMessage";

        /// <summary>
        /// The element name for goods location details.
        /// </summary>
        public const string GoodsLocationElementName = "goodsLocation";

        /// <summary>
        /// The element name for office of import export epu details.
        /// </summary>
        public const string OfficeOfImportExportEpuElementName = "officeOfImportExportEpu";

        /// <summary>
        /// The element name for office of import export eps details.
        /// </summary>
        public const string OfficeOfImportExportEpsElementName = "officeOfImportExportEps";

        /// <summary>
        /// The element name for customs location where entry was submitted epu details.
        /// </summary>
        public const string CustomsLocationWhereEntrySubmittedEpuElementName = "customsLocationWhereEntrySubmittedEpu";

        /// <summary>
        /// The element name for customs location where entry was submitted eps details.
        /// </summary>
        public const string CustomsLocationWhereEntrySubmittedEpsElementName = "customsLocationWhereEntrySubmittedEps";

        /// <summary>
        /// The element name for submitting trader details of entry print.
        /// </summary>
        public const string SubmittingTraderElementName = "submittingTrader";

        /// <summary>
        /// The element name for warehouse premises details.
        /// </summary>
        public const string WarehousePremisesElementName = "warehousePremises";

        /// <summary>
        /// The element name for supervising office details.
        /// </summary>
        public const string SupervisingOfficeElementName = "supervisingOffice";

        /// <summary>
        /// The element name for declarant trader identity of entry print.
        /// </summary>
        public const string DeclarantTraderIdentityElementName = "declarantTraderIdentity";

        /// <summary>
        /// The element name for consignor details of entry print.
        /// </summary>
        public const string ConsignorDetailsElementName = "consignorDetails";

        /// <summary>
        /// The element name for consignee details of entry print.
        /// </summary>
        public const string ConsigneeDetailsElementName = "consigneeDetails";

        /// <summary>
        /// The attribute name for trader details.
        /// </summary>
        public const string TraderIdentityAttributeName = "traderIdentity";

        /// <summary>
        /// The attribute name for trader name details.
        /// </summary>
        public const string TraderNameAttributeName = "name";

        /// <summary>
        /// The attribute name for premises code details.
        /// </summary>
        public const string PremisesCodeAttributeName = "code";

        /// <summary>
        /// The attribute name for premises name details.
        /// </summary>
        public const string PremisesNameAttributeName = "name";

        /// <summary>
        /// The attribute name for premises street details.
        /// </summary>
        public const string PremisesStreetAttributeName = "street";

        /// <summary>
        /// The attribute name for premises street2 details.
        /// </summary>
        public const string PremisesStreet2AttributeName = "street2";

        /// <summary>
        /// The attribute name for premises street3 details.
        /// </summary>
        public const string PremisesStreet3AttributeName = "street3";

        /// <summary>
        /// The attribute name for premises street4 details.
        /// </summary>
        public const string PremisesStreet4AttributeName = "street4";

        /// <summary>
        /// The attribute name for premises city details.
        /// </summary>
        public const string PremisesCityAttributeName = "city";

        /// <summary>
        /// The attribute name for premises post code details.
        /// </summary>
        public const string PremisesPostCodeAttributeName = "postCode";

        /// <summary>
        /// The attribute name for premises country code details.
        /// </summary>
        public const string PremisesCountryCodeAttributeName = "countryCode";

        /// <summary>
        /// The element name for total value for customs duty element name.
        /// </summary>
        public const string TotalValueForCustomsDutyElementName = "totalValueForCustomsDuty";

        /// <summary>
        /// The element name for total customs duty payable element name.
        /// </summary>
        public const string TotalCustomsDutyPayableElementName = "totalCustomsDutyPayable";

        /// <summary>
        /// The element name for total value for vat element name.
        /// </summary>
        public const string TotalValueForVatElementName = "totalValueForVat";

        /// <summary>
        /// The element name for total vat payable element name.
        /// </summary>
        public const string TotalVatPayableElementName = "totalVatPayable";

        /// <summary>
        /// The attribute name for total deferred revenue element name.
        /// </summary>
        public const string TotalDeferredRevenueElementName = "totalDeferredRevenue";

        /// <summary>
        /// The attribute name for total immediately payable element name.
        /// </summary>
        public const string TotalImmediatelyPayableElementName = "totalImmediatelyPayable";

        /// <summary>
        /// The element name for total revenue payable element name.
        /// </summary>
        public const string TotalRevenuePayableElementName = "totalRevenuePayable";

        /// <summary>
        /// The element name for air transport costs element name.
        /// </summary>
        public const string AirTransportCostsElementName = "airTransportCosts";

        /// <summary>
        /// The element name for freight charge details element name.
        /// </summary>
        public const string FreightChargeDetailsElementName = "freightChargeDetails";

        /// <summary>
        /// The element name for allowable discount details element name.
        /// </summary>
        public const string AllowableDiscountDetailsElementName = "allowableDiscountDetails";

        /// <summary>
        /// The element name for insurance details element name.
        /// </summary>
        public const string InsuranceDetailsElementName = "insuranceDetails";

        /// <summary>
        /// The element name for other charges details element name.
        /// </summary>
        public const string OtherChargesDetailsElementName = "otherChargesDetails";

        /// <summary>
        /// The element name for vat adjustment details element name.
        /// </summary>
        public const string VatAdjustmentDetailsElementName = "vatAdjustmentDetails";

        /// <summary>
        /// The element name for invoice total details element name.
        /// </summary>
        public const string InvoiceTotalDetailsElementName = "invoiceTotalDetails";

        /// <summary>
        /// The element name for declared currency element name.
        /// </summary>
        public const string DeclaredCurrencyElementName = "declaredCurrency";

        /// <summary>
        /// The attribute name for total value element name.
        /// </summary>
        public const string TotalValueAttributeName = "total";

        /// <summary>
        /// The attribute name for currency element name.
        /// </summary>
        public const string CurrencyAttributeName = "currency";

        /// <summary>
        /// The attribute name for exchange rate element name.
        /// </summary>
        public const string ExchangeRateAttributeName = "exchangeRate";

        /// <summary>
        /// The element name for item element name.
        /// </summary>
        public const string ItemElementName = "item";

        /// <summary>
        /// The attribute name for item number element name.
        /// </summary>
        public const string ItemNumberAttributeName = "number";

        /// <summary>
        /// the element name for header taxlines element name.
        /// </summary>
        public const string HeaderTaxlinesElementName = "headerTaxlines";

        /// <summary>
        /// The element name for item taxlines element name.
        /// </summary>
        public const string ItemTaxlinesElementName = "itemTaxlines";

        /// <summary>
        /// The element name for taxline details element name.
        /// </summary>
        public const string TaxlineDetailsElementName = "taxlineDetails";

        /// <summary>
        /// The attribute name for revenue element name.
        /// </summary>
        public const string RevenueAttributeName = "revenue";

        /// <summary>
        /// The attribute name for tax type element name.
        /// </summary>
        public const string TaxTypeAttributeName = "taxType";

        /// <summary>
        /// The attribute name for payment method element name.
        /// </summary>
        public const string PaymentMethodAttributeName = "paymentMethod";

        /// <summary>
        /// The attribute name for tax rate element name.
        /// </summary>
        public const string TaxRateAttributeName = "taxRate";

        /// <summary>
        /// The attribute name for tax override code element name.
        /// </summary>
        public const string TaxOverrideCodeAttributeName = "taxOverrideCode";

        /// <summary>
        /// The element name for licence value element name.
        /// </summary>
        public const string LicenceValueElementName = "licenceValue";

        /// <summary>
        /// The element name for customs value element name.
        /// </summary>
        public const string CustomsValueElementName = "customsValue";

        /// <summary>
        /// The element name for customs duty element name.
        /// </summary>
        public const string CustomsDutyElementName = "customsDuty";

        /// <summary>
        /// The element name for value for vat element name.
        /// </summary>
        public const string ValueForVatElementName = "valueForVat";

        /// <summary>
        /// The element name for vat payable element name.
        /// </summary>
        public const string VatPayableElementName = "vatPayable";

        /// <summary>
        /// The element name for item price element name.
        /// </summary>
        public const string ItemPriceElementName = "itemPrice";

        /// <summary>
        /// The element name for statistical value element name.
        /// </summary>
        public const string StatisticalValueElementName = "statisticalValue";

        /// <summary>
        /// The root element name for inter shed removal print.
        /// </summary>
        public const string InterShedRemovalRootElementName = "interShedRemoval";

        /// <summary>
        /// The element name for air waybill prefix details.
        /// </summary>
        public const string AirWaybillPrefixElementName = "airWaybillPrefix";

        /// <summary>
        /// The element name for air waybill master details.
        /// </summary>
        public const string AirWaybillMasterElementName = "airWaybillMaster";

        /// <summary>
        /// The element name for air waybill house details.
        /// </summary>
        public const string AirWaybillHouseElementName = "airWaybillHouse";

        /// <summary>
        /// The element name for split reference details.
        /// </summary>
        public const string SplitReferenceElementName = "splitReference";

        /// <summary>
        /// The element name for origin shed details.
        /// </summary>
        public const string OriginShedElementName = "originShed";

        /// <summary>
        /// The element name for origin shed location details.
        /// </summary>
        public const string OriginShedLocationElementName = "originShedLocation";

        /// <summary>
        /// The element name for recipient code details.
        /// </summary>
        public const string RecipientCodeElementName = "recipientCode";

        /// <summary>
        /// The element name for recipient name details.
        /// </summary>
        public const string RecipientNameElementName = "recipientName";

        /// <summary>
        /// The element name for airport of origin details.
        /// </summary>
        public const string AirportOfOriginElementName = "airportOfOrigin";

        /// <summary>
        /// The element name for airport of destination details.
        /// </summary>
        public const string AirportOfDestinationElementName = "airportOfDestination";

        /// <summary>
        /// The element name for Shipment Description Code.
        /// </summary>
        public const string ShipmentDescriptionCodeElementName = "shipmentDescriptionCode";

        /// <summary>
        /// The element name for carrier code details.
        /// </summary>
        public const string CarrierCodeElementName = "carrierCode";

        /// <summary>
        /// The element name for flight number details.
        /// </summary>
        public const string FlightNumberElementName = "flightNumber";

        /// <summary>
        /// The element name for flight date details.
        /// </summary>
        public const string FlightDateElementName = "flightDate";

        /// <summary>
        /// The element name for nominated agent code details.
        /// </summary>
        public const string NominatedAgentCodeElementName = "nominatedAgentCode";

        /// <summary>
        /// The element name for nominated agent name details.
        /// </summary>
        public const string NominatedAgentNameElementName = "nominatedAgentName";

        /// <summary>
        /// The element name for pieces expected details.
        /// </summary>
        public const string PiecesExpectedElementName = "piecesExpected";

        /// <summary>
        /// The element name for gross weight details.
        /// </summary>
        public const string GrossWeightElementName = "grossWeight";

        /// <summary>
        /// The element name for unit of measure details.
        /// </summary>
        public const string UnitofMeasureElementName = "unitOfMeasure";

        /// <summary>
        /// The element name for goods description details.
        /// </summary>
        public const string GoodsDescriptionElementName = "goodsDescription";

        /// <summary>
        /// The element name for error message or 'messages'.
        /// </summary>
        public const string ErrorMessagesElementName = "errorMessages";

        /// <summary>
        /// The element name for original message type.
        /// </summary>
        public const string OriginalMessageTypeElementName = "originalMessageType";

        /// <summary>
        /// The element name for job reference.
        /// </summary>
        public const string JobReferenceElementName = "jobReference";

        /// <summary>
        /// The root element name for renominate communication.
        /// </summary>
        public const string RenominateSenderElementName = "sender";

        /// <summary>
        /// The element name that contains all the consignment information for renominate communication.
        /// </summary>
        public const string RenominateConsignmentDetailsName = "consignmentDetails";

        /// <summary>
        /// The element name that contains the all nominated information for renominate communication.
        /// </summary>
        public const string RenominateNominatedPartyName = "renominatedAgent";

        /// <summary>
        /// The element name that contains all master consignment information for renominate communication.
        /// </summary>
        public const string RenominateMasterConsignmentName = "master";

        /// <summary>
        /// The element name that contains all house consignment information for renominate communication.
        /// </summary>
        public const string RenominateHouseConsignmentName = "house";

        /// <summary>
        /// The element name that contains the split reference (for a single house consignment).
        /// </summary>
        public const string RenominateSplitReferenceName = "split";

        /// <summary>
        /// The attribute name that contains the 'value' for an element.
        /// </summary>
        public const string RenominateAttributeName = "value";

        /// <summary>
        /// The element name for first deferment number details element name.
        /// </summary>
        public const string FirstDefermentNumberElementName = "firstDefermentNumber";

        /// <summary>
        /// The element name for second deferment number details element name.
        /// </summary>
        public const string SecondDefermentNumberElementName = "secondDefermentNumber";

        /// <summary>
        /// The element name for CPC code element name.
        /// </summary>
        public const string CpcCodeElementName = "customsProcedureCode";

        /// <summary>
        /// The element name for preference code element name.
        /// </summary>
        public const string PreferenceCodeElementName = "preferenceCode";

        /// <summary>
        /// The element name for commodity code element name.
        /// </summary>
        public const string CommodityCodeElementName = "commodityCode";

        /// <summary>
        /// The element name for origin element name.
        /// </summary>
        public const string OriginElementName = "origin";
    }
}
