/*
 * Holds the shared literals for the business object model: controller names, composite format
 * strings and fragments for tracking status and display text, transport mode and lookup
 * identifiers stored as GUID text, validation rule and context names, stored procedure and query
 * text, and user messages. Nothing here runs on its own, and because these are const fields, each
 * value is compiled into every place that uses it. Many format strings are meant to be combined
 * with the fragments, which carry their own leading or trailing spaces and CRLF breaks. Several
 * one-letter codes appear in more than one unrelated set, so a letter only has a meaning inside
 * its own set.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    internal static class BusinessObjectModelConstants
    {
        /// <summary>
        /// Controller names held as plain text, so renaming a controller type does not change these
        /// values.
        /// </summary>
        internal const string AirCarrierControllerName = "AirCarrierController";
        internal const string CountryControllerName = "CountryController";
        internal const string CurrencyControllerName = "CurrencyController";
        internal const string EuCustomsOfficeControllerName = "EuCustomsOfficeController";
        internal const string OceanCarrierControllerName = "OceanCarrierController";

        /// <summary>
        /// Puts a space on each side of a dash, so joining "A", this and "B" gives "A - B"; Minus
        /// below is the bare dash as a char.
        /// </summary>
        internal const string PadSpaceDashSpace = " - ";
        /// <summary>
        /// Upper-case unit words, so any text matched against them has to be upper case as well.
        /// </summary>
        internal const string Day = "DAY";
        internal const string Month = "MONTH";
        internal const string Year = "YEAR";
        internal const char Minus = '-';
        /// <summary>
        /// These are upper case, so matching them against a type name such as Type.FullName
        /// ("System.Guid") needs a case-insensitive compare or an upper-cased name.
        /// </summary>
        internal const string NullableText = "NULLABLE";
        internal const string SystemGuid = "SYSTEM.GUID";
        internal const string MasterAwbDisplay = "Master";
        internal const string BasicAwbDisplay = "Basic";
        /// <summary>
        /// With a number already padded by SplitReferenceFormat, split 7 shows as "SRF 07".
        /// </summary>
        internal const string SplitReferenceDisplay = "SRF {0}";
        internal const string HouseAwbSplitReferenceDisplay = "{0}-{1}";
        /// <summary>
        /// Applies the custom format MMM to argument 0, which gives the current culture's
        /// abbreviated month name, e.g. "Mar" for a March date under an English culture.
        /// </summary>
        internal const string FormatMonthName = "{0:MMM}";
        /// <summary>
        /// Padding character as a char, e.g. "5".PadLeft(2, char0) gives "05".
        /// </summary>
        internal const char char0 = '0';
        internal const string WeightKilos = "kg";
        internal const string WeightPounds = "lb";
        /// <summary>
        /// The definition constants below begin with " - ", so an indicator followed by its
        /// definition in {0}{1} reads "Shipment Description Code: D - Divided Consignment".
        /// </summary>
        internal const string ShipmentDescriptionCodeText = "Shipment Description Code: {0}{1}";
        /// <summary>
        /// Each indicator letter pairs with the definition right after it; "P" and "S" also appear
        /// as day and movement type indicators, so compare them only within this set.
        /// </summary>
        internal const string DividedConsignmentIndicator = "D";
        internal const string DividedConsignmentDefinition = " - Divided Consignment";
        internal const string MultiConsignmentIndicator = "M";
        internal const string MultiConsignmentDefinition = " - Multi-Shipments";
        internal const string PartConsignmentIndicator = "P";
        internal const string PartConsignmentDefinition = " - Part Consignment";
        internal const string SplitConsignmentIndicator = "S";
        internal const string SplitConsignmentDefinition = " - Split Consignment";
        internal const string TotalConsignmentIndicator = "T";
        internal const string TotalConsignmentDefinition = " - Total Consignment";
        /// <summary>
        /// Day 14 and month "Mar" give "14 Mar"; the timed form with "09:30" gives "14 Mar at
        /// 09:30".
        /// </summary>
        internal const string DayMonthFormat = "{0} {1}";
        internal const string DayMonthTimeFormat = "{0} {1} at {2}";
        internal const string NumberOfPiecesFormat = "{0} pcs";
        /// <summary>
        /// There is no space between weight and unit, so 12 pieces, 340 and WeightKilos give "12
        /// pcs (340kg)".
        /// </summary>
        internal const string NumberOfPiecesWithWeightFormat = "{0} pcs ({1}{2})";
        /// <summary>
        /// Formatting ScheduledMovementType and Departure gives "Scheduled departure:", with the
        /// colon added by the format.
        /// </summary>
        internal const string MovementTypeText = "{0} {1}:";
        /// <summary>
        /// Day offset letters; "P" and "S" repeat consignment and movement codes and "N" repeats a
        /// payment method letter, so their meaning depends on the field being read.
        /// </summary>
        internal const string DayMinusOneIndicator = "P";
        internal const string DayPlusOneIndicator = "N";
        internal const string DayPlusTwoIndicator = "S";
        internal const string DayPlusThreeIndicator = "T";
        internal const string ScheduledMovementTypeIndicator = "S";
        internal const string ScheduledMovementType = "Scheduled";
        internal const string EstimatedMovementTypeIndicator = "E";
        internal const string EstimatedMovementType = "Estimated";
        internal const string ActualMovementTypeIndicator = "A";
        internal const string ActualMovementType = "Actual";
        internal const string UnspecifiedMovementType = "[Unspecified Movement Type]";
        /// <summary>
        /// The four trailing spaces separate the two parts, so From then To gives "From: AAA    To:
        /// BBB", the same spacing used inside BkdManDepPreStatusText.
        /// </summary>
        internal const string FromOrigin = "From: {0}    ";
        internal const string ToDestination = "To: {0}";
        /// <summary>
        /// Starts and ends with CRLF, so when it is appended the OSI text stands on a line of its
        /// own.
        /// </summary>
        internal const string OtherServiceInformationText = "\r\n[OSI] {0}\r\n";
        /// <summary>
        /// Takes six arguments; the action texts below end without a space because this format adds
        /// one, so BookedStatusAction and flight "AB123" start the text "[BKD] Booked on flight
        /// AB123".
        /// </summary>
        internal const string BkdManDepPreStatusText = "{0} flight {1} {2}\r\nFrom: {3}    To: {4}\r\n{5}\r\n"; // IgnoreSpellCheck
        /// <summary>
        /// Same opening as the status text above, but {3} is appended directly and no route or CRLF
        /// lines are added.
        /// </summary>
        internal const string BkDManDepPreFlightInformation = "{0} flight {1} {2}{3}";
        /// <summary>
        /// Each three-letter indicator pairs with the action text that repeats it in brackets.
        /// </summary>
        internal const string BookedStatusIndicator = "BKD";
        internal const string BookedStatusAction = "[BKD] Booked on";
        internal const string ManifestedStatusIndicator = "MAN";
        internal const string ManifestedStatusAction = "[MAN] Manifested on";
        internal const string DepartedStatusIndicator = "DEP";
        internal const string DepartedStatusAction = "[DEP] Departed on";
        internal const string PreparedForLoadingStatusIndicator = "PRE";
        internal const string PreparedForLoadingStatusAction = "[PRE] Prepared for loading on";
        internal const string CustomsClearedStatusIndicator = "CCD";
        /// <summary>
        /// Both customs texts end with a space, so whatever follows them directly, as {1} does in
        /// CrcCcdStatusText, stays separated.
        /// </summary>
        internal const string CustomsClearedStatusText = "[CCD] Customs cleared ";
        internal const string CustomsInformationStatusText = "[CRC] Consignment information reported to Customs ";
        /// <summary>
        /// Five arguments: a status text and its continuation, then the airport and two more lines,
        /// each separated by CRLF.
        /// </summary>
        internal const string CrcCcdStatusText = "{0}{1}\r\nAirport: {2}\r\n{3}\r\n{4}";
        /// <summary>
        /// Takes five arguments; {4} receives a discrepancy description such as
        /// DiscrepancyFdawDescription.
        /// </summary>
        internal const string DiscrepancyStatusText = "[DIS] Discrepancy reported on {0}\r\n{1}\r\n{2}{3}\r\nDiscrepancy: {4}";
        /// <summary>
        /// Both flight fragments end with CRLF, so either one can fill the same slot of
        /// DiscrepancyStatusText without changing the line layout.
        /// </summary>
        internal const string DisUnspecifiedFlightFormat = "{0}\r\n";
        internal const string DisFlightDetailsFormat = "Carrier:  {0}\r\nFlight:  {1}\r\n";
        /// <summary>
        /// Each description starts with its own code, so displaying the description alone already
        /// shows the code.
        /// </summary>
        internal const string DiscrepancyFdawIndicator = "FDAW";
        internal const string DiscrepancyFdawDescription = "FDAW - Found Air Waybill";
        internal const string DiscrepancyFdcaIndicator = "FDCA";
        internal const string DiscrepancyFdcaDescription = "FDCA - Found Cargo";
        internal const string DiscrepancyMsawIndicator = "MSAW";
        internal const string DiscrepancyMsawDescription = "MSAW - Missing Air Waybill";
        internal const string DiscrepancyMscaIndicator = "MSCA";
        internal const string DiscrepancyMscaDescription = "MSCA - Missing Cargo";
        internal const string DiscrepancyDfldIndicator = "DFLD"; // IgnoreSpellCheck
        internal const string DiscrepancyDfldDescription = "DFLD - Definitely loaded"; // IgnoreSpellCheck
        internal const string DiscrepancyOfldIndicator = "OFLD";
        internal const string DiscrepancyOfldDescription = "OFLD - Offloaded";
        internal const string DiscrepancyOvcdIndicator = "OVCD";
        internal const string DiscrepancyOvcdDescription = "OVCD - Overcarried";
        internal const string DiscrepancySspdIndicator = "SSPD"; // IgnoreSpellCheck
        internal const string DiscrepancySspdDescription = "SSPD - Shortshipped"; // IgnoreSpellCheck
        /// <summary>
        /// Same layout as CrcCcdStatusText except that there are two spaces after "Airport:".
        /// </summary>
        internal const string NfdAwdDlvDdlStatusText = "{0}{1}\r\nAirport:  {2}\r\n{3}\r\n{4}";
        internal const string NfdStatusIndicator = "NFD";
        /// <summary>
        /// {0} takes the consignee or agent, and the trailing space lets the filled text lead
        /// straight into NfdAwdDlvDdlStatusText, e.g. "[NFD] Consignee/Agent XYZ notified of
        /// arrival ".
        /// </summary>
        internal const string NfdStatusText = "[NFD] Consignee/Agent {0} notified of arrival ";
        internal const string AwdStatusIndicator = "AWD";
        internal const string AwdStatusText = "[AWD] Arrival documents delivered to Consignee/Agent {0} ";
        internal const string DlvStatusIndicator = "DLV";
        internal const string DlvStatusText = "[DLV] Consignment delivered to Consignee/Agent {0} ";
        internal const string DdlStatusIndicator = "DDL";
        internal const string DdlStatusText = "[DDL] Consignment delivered to door of Consignee {0} ";
        /// <summary>
        /// These carrier and receipt formats are complete texts; TFD takes six arguments, with the
        /// transfer manifest number at {4}.
        /// </summary>
        internal const string RcfStatusText = "[RCF] Arrived on {0}\r\nAirport:  {1}\r\n{2}\r\n";
        internal const string RcsStatusText = "[RCS] Received from Shipper/Agent {0} on {1}\r\nDestination:   {2}\r\n{3}\r\n{4}";
        internal const string RctStatusText = "[RCT] Received from Carrier {0} on {1}\r\nAirport of Transfer: {2}\r\n{3}\r\n{4}";
        internal const string TfdStatusText = "[TFD] Transferred to Carrier {0} on {1}\r\nAirport:  {2}\r\n{3}\r\nTransfer Manifest number:  {4}\r\n{5}";
        internal const string TrmStatusText = "[TRM] To be transferred to Carrier {0}\r\nAirport:  {1}\r\n{2}\r\n{3}";
        /// <summary>
        /// Lower-case words so they read correctly in the middle of a sentence built by formats
        /// such as MovementTypeText.
        /// </summary>
        internal const string Arrival = "arrival";
        internal const string Departure = "departure";
        internal const string UnspecifiedFlight = "Unspecified flight";
        /// <summary>
        /// Both adjustment formats end with CRLF; the second one adds " at " and a time as {3}.
        /// </summary>
        internal const string DepartureOrArrivalAdjustmentInformationText = "{0} {1} {2}\r\n";
        internal const string DepartureOrArrivalAdjustmentInformationTextWithTime = "{0} {1} {2} at {3}\r\n";

        /// <summary>
        /// Codes are strings, so they must be compared with text such as "4", not with numbers.
        /// </summary>
        internal const string AirTransportMode = "4";
        internal const string OceanTransportMode = "1";
        internal const string RoadTransportMode = "3";
        internal const string RoRoTransportMode = "6";

        /// <summary>
        /// A const cannot be a Guid, so these identifiers are kept as text and must be parsed, for
        /// example with Guid.Parse, before they are compared with Guid values.
        /// </summary>
        internal const string AirTransportModeId = "e3770a3f-e1d1-4786-8c54-9b1c00e4f15a";
        internal const string OceanTransportModeId = "f309f713-f0fa-40d3-9ce8-9d2c00ee0dd8";
        internal const string RoadTransportModeId = "576b41f5-3cc3-45e3-95f4-9b1c00e94df8";
        internal const string RoRoTransportModeId = "359b467d-62a2-4C7a-abcf-a9f200e73ba0";
        /// <summary>
        /// Member names as plain strings; unlike nameof, they are not updated when a member is
        /// renamed.
        /// </summary>
        internal const string AirWaybillPrefix = "AirWaybillPrefix";
        internal const string AirWaybillMaster = "AirWaybillMaster";
        internal const string FlightDate = "FlightDate";
        internal const string FlightNumber = "FlightNumber";
        internal const string Status2Set = "Status2Set";
        internal const string AirWaybillHouse = "AirWaybillHouse";
        internal const string GoodsDescription = "GoodsDescription";
        /// <summary>
        /// Kept as text; the "D2" format keeps splits 1 to 99 at two digits, e.g. 1 becomes "01"
        /// (the same as Split01), while 100 would become "100".
        /// </summary>
        internal const string MaximumSplitRef = "99";
        internal const string SplitReferenceFormat = "D2"; // pad to 2 spaces with 0's
        internal const string AirWaybillSplitReference = "AirWaybillSplitReference";
        internal const string TransportMode = "TransportMode";
        internal const string Badge = "Badge";
        /// <summary>
        /// Badge type identifiers are GUID text, like the transport mode IDs.
        /// </summary>
        internal const string BadgeTypeErts = "91fc61d4-aea6-46e9-aef3-9a9d00ffc62e";
        internal const string DestinationUnLocation = "DestinationUnLocation";
        internal const string OriginUnLocation = "OriginUnLocation";
        internal const string SdcCode = "SdcCode";
        internal const string Agent = "Agent";
        internal const string AirCarrier = "AirCarrier";
        internal const string ParentErtsInventoryID = "ParentErtsInventoryID";
        internal const string IsPreArrival = "IsPreArrival";
        internal const string Split01 = "01";
        internal const string BadgeTypeAgent = "d21323b2-c3c7-4d00-b193-9a9d00feedf6"; // IgnoreSpellCheck

        /// <summary>
        /// Validation context keys, all in upper case, one each for basic, master and unidentified
        /// freight records and for the pre-arrival forms.
        /// </summary>
        internal const string ErtsValidationContextBasic = "ERTSBASIC";
        internal const string ErtsValidationContextPreArrivalBasic = "ERTSPREBASIC";
        internal const string ErtsValidationContextMaster = "ERTSMASTER";
        internal const string ErtsValidationContextPreArrivalMaster = "ERTSPREMASTER";
        internal const string ErtsValidationContextUnidentifiedFreight = "ERTSUFO";
        internal const string ConsignmentCategory = "ConsignmentCategory";

        internal const string CustomsStatusCancelled = "CX";
        internal const string CustomsStatusEc = "EC";

        /// <summary>
        /// Separator pieces; GoodsLocationDisplayFormat has no separators of its own, so any
        /// spacing must be passed in as an argument.
        /// </summary>
        internal const string Space = " ";
        internal const string DoubleSpace = "  ";
        internal const string GoodsLocationDisplayFormat = "{0}{1}{2}";
        /// <summary>
        /// The letters "C" and "E" repeat as C/ETypeShipmentDescriptionCode further down.
        /// </summary>
        internal const string MTypeSdcCode = "M";
        internal const string TTypeSdcCode = "T";
        internal const string CTypeSdcCode = "C";
        internal const string ETypeSdcCode = "E";
        internal const string CommaSpace = ", ";
        /// <summary>
        /// Wrapping a short code gives "[ABC] - " plus the following name.
        /// </summary>
        internal const string LeftFormatShortCode = "[";
        internal const string RightFormatShortCode = "] - ";
        /// <summary>
        /// Messages containing {0} need string.Format with the limit; the others already state
        /// their limit, so changing that limit also means changing the text.
        /// </summary>
        internal const string MaximumNumberOfDocumentsReached = "Maximum number {0} of Documents reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfAiStatementsReached = "Maximum number {0} of AIStatements reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfContainersReached = "Maximum number 99 of Container reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfPackagesReached = "Maximum number 99 of Packages reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfPreviousDocumentsReached = "Maximum number 9 of Previous Documents reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfTaxlinesReached = "Maximum number 10 of Taxlines reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfDeclarationItemsReached = "Maximum number 99 of Declaration Items reached."; // IgnoreSpellCheck
        internal const string MaximumNumberOfSealsReached = "Maxmimum number {0} of Seals reached.";
        internal const string MaximumNumberOfItinerariesReached = "Maxmimum number {0} of Itineraries reached.";
        /// <summary>
        /// Message texts for invalid declaration operations, kept separate from the rule-name keys.
        /// </summary>
        internal const string DeleteItemFromHeader = "DeclarationItems should be deleted from the SadHeader Record using DeleteItem";
        internal const string DeleteItineraryFromHeader = "Itineraries should be deleted from the SadHeader record using DeleteItinerary";
        internal const string DeleteWrongItemArgument = "This DeclarationItem record does not belong to this declaration";
        internal const string DeleteWrongItineraryArgument = "This Itinerary record does not belong to this declaration";
        internal const string C21DeclarationCreatedWithWrongDeclarationType = "C21Declaration must only be created with an ICR or ECR declaration type.";
        internal const string OleDeclarationCreatedWithWrongDeclarationType = "OLEDeclaration must only be created with an OLE declaration type.";
        internal const string CannotAddSealsToAnIcrDeclaration = "Cannot add Seal objects to an ICR declaration";
        internal const string CannotAddItinerariesToAnIcrDeclaration = "Cannot add Itinerary objects to an ICR declaration";
        internal const string CannotAddTaxlinesToAnEcrDeclaration = "Cannot add Taxline objects to an ECR declaration";
        internal const string IcrDeclarationTypeCode = "ICR";
        internal const string EcrDeclarationTypeCode = "ECR";
        internal const string DeletionCommodityCode = "DEL";
        /// <summary>
        /// Several declaration types share a subdivision code (IFD and IFW both give "IMA"), so a
        /// code cannot be traced back to a single type.
        /// </summary>
        internal const string DefaultIfdSubdivisionCode = "IMA";
        internal const string DefaultIfwSubdivisionCode = "IMA";
        internal const string DefaultIsdSubdivisionCode = "IMY";
        internal const string DefaultIswSubdivisionCode = "IMY";
        internal const string DefaultFsdSubdivisionCode = "IMY";
        internal const string DefaultSfdSubdivisionCode = "IMC";
        internal const string DefaultIcrSubdivisionCode = "IMJ";
        internal const string DefaultEfdSubdivisionCode = "EXD";
        internal const string DefaultEspSubdivisionCode = "EXF";
        internal const string DefaultElpSubdivisionCode = "EXF";
        internal const string DefaultEsdSubdivisionCode = "EXY";
        internal const string DefaultEcrSubdivisionCode = "EXK";
        internal const string DefaultOleSubdivisionCode = "EXD";
        internal const string ImdSubdivisionCode = "IMD";
        /// <summary>
        /// Rule identifiers; some values differ from their constant names, e.g. the value at 207
        /// has no "Erts" and those at 202 to 204 end in "RuleName", so any match must use the
        /// value.
        /// </summary>
        internal const string ConvertToBasicFailedRecordIsParentRuleName = "ConvertToBasicFailedRecordIsParent";
        internal const string ConvertToConsolidationFailedRecordIsParentRuleName = "ConvertToConsolidationFailedRecordIsParent";
        internal const string ConvertToConsolidationFailedRecordIsActionedRuleName = "ConvertToConsolidationFailedRecordIsActioned";
        internal const string ConvertToConsolidationFailedInvalidForErtsInventoryRuleName = "ConvertToConsolidationFailedInvalidForErtsInventory";
        internal const string ConvertToBasicFailedInvalidForErtsInventoryRuleName = "ConvertToBasicFailedInvalidForErtsInventory";
        internal const string PreArrivalConsignmentRemovalRuleName = "PreArrivalConsignmentRemovalRuleName";
        internal const string PreArrivalEcConsignmentRemovalRuleName = "PreArrivalEcConsignmentRemovalRuleName";
        internal const string PreArrivalSdcMAndStatus1ConsignmentRemovalRuleName = "PreArrivalSdcMAndStatus1ConsignmentRemovalRuleName";
        internal const string CustomsStatusProhibitsReceiptOfGoodsRuleName = "CustomsStatusProhibitsReceiptOfGoods";
        internal const string PreArrivalProhibitsReceiptOfGoodsRuleName = "PreArrivalProhibitsReceiptOfGoods";
        internal const string ErtsInventoryStatusProhibitsReceiptOfGoodsRuleName = "InventoryStatusProhibitsReceiptOfGoods";
        internal const string ConsignmentRemovalWithCustomsStatusRuleName = "ConsignmentRemovalWithCustomsStatusRuleName";

        /// <summary>
        /// These identical "{0} - {1}" formats are separate constants, so one can be changed
        /// without affecting the others.
        /// </summary>
        internal const string SubDivisionDisplayFormat = "{0} - {1}";
        internal const string TransportModeDisplayFormat = "{0} - {1}";
        internal const string RepresentationDisplayFormat = "{0} - {1}";
        internal const string DanPrefixDisplayFormat = "{0} - {1}";
        internal const string MethodOfPaymentDisplayFormat = "{0} - {1}";

        internal const string BusinessObject = "BusinessObject";
        internal const string Helper = "Helper";
        /// <summary>
        /// A C# const may refer to one declared later in the class; this value becomes
        /// "CYRETIX.Sequoia.BusinessObjectModel.", with a trailing dot.
        /// </summary>
        internal const string ValidationHelperNamespace = BusinessObjectModelNameSpace;
        /// <summary>
        /// The text of an expression, not a call; nothing is converted here.
        /// </summary>
        internal const string ConvertToDouble = "Convert.ToDouble(it)";
        internal const string CpcCodeType71Prefix = "71";
        internal const string TypeAPaymentMethod = "A";
        internal const string TypeNPaymentMethod = "N";
        internal const string TypeDPaymentMethod = "D";
        internal const string TypePPaymentMethod = "P";

        internal const string SerializationLookupAttribute = "Lookup";
        internal const string SerializationCreateMethodName = "Create";
        /// <summary>
        /// A compile-time concatenation whose trailing dot lets a type name be appended, so
        /// RdbQueryLibrarylibrarytype becomes
        /// "CYRETIX.Sequoia.BusinessObjectModel.RdbQueryLibrary".
        /// </summary>
        internal const string BusinessObjectModelNameSpace = "CYRETIX.Sequoia." + BusinessObject + "Model.";
        /// <summary>
        /// Single plural suffix, so "Document" plus this gives "Documents"; irregular plurals are
        /// not covered.
        /// </summary>
        internal const string SerializationPluralizeSuffix = "s";
        internal const string BusinessObjectSerializationFunctionsNameSpace = BusinessObject + "SerializationFunctions";
        internal const string DefaultValueTestMethodName = "TestForDefaultValue";
        internal const string RdbQueryLibrarylibrarytype = BusinessObjectModelNameSpace + "RdbQueryLibrary";
        internal const string RdbQueryLibrarylibraryGenerateDynamicMatchQueryGeneric = "GenerateDynamicMatchQueryGeneric";
        internal const string InvalidTypeParameter = "Invalid type parameter";
        internal const string GbCountryID = "fc2fc923-f511-4ff6-a0a9-934539322749";

        /// <summary>
        /// Joins two parts with a comma and a space, giving "A, B".
        /// </summary>
        internal const string TemplateOwnerFormatString = "{0}, {1}";
        internal const string DeclarationItem = "DeclarationItem";
        internal const string CustomsProcedureCode = "CustomsProcedureCode";
        internal const string TaricCommodityCode = "TaricCommodityCode";
        internal const string OriginCountry = "OriginCountry";
        internal const string PreferenceCode = "PreferenceCode";
        internal const string ItemPrice = "ItemPrice";
        internal const string StatisticalValue = "StatisticalValue";
        internal const string SadHeader = "SadHeader";
        internal const string Name = "Name";
        internal const string MissingTemplateNameRule = "MissingTemplateNameRule";

        internal const string ChapterDescriptionFormat = "{0} {1}";
        /// <summary>
        /// Three parts: "{0} {1}: {2}"; the chapter form has only the first two.
        /// </summary>
        internal const string HeadingDescriptionFormat = "{0} {1}: {2}";

        internal const string PremisesIdMandatory = "PremisesIdMandatory";
        internal const string AddressesMandatoryRuleName = "AddressesMandatory";
        internal const string SupervisingOfficePartialAddress = "SupervisingOfficePartialAddress";

        internal const string WarehousePartialAddress = "WarehousePartialAddress";
        internal const string WarehousePremisesStreet1MandatoryRuleName = "WarehousePremisesStreet1Mandatory";
        internal const string WarehousePremisesCityMandatoryRuleName = "WarehousePremisesCityMandatory";
        internal const string WarehousePremisesStateMandatoryRuleName = "WarehousePremisesStateMandatory";
        internal const string WarehousePremisesPostCodeMandatoryRuleName = "WarehousePremisesPostCodeMandatory";
        internal const string WarehousePremisesCountryMandatoryRuleName = "WarehousePremisesCountryMandatory";
        internal const string WarehousePremisesNameMandatoryRuleName = "WarehousePremisesNameMandatory";
        /// <summary>
        /// The ISO 3166 two-letter code, kept as text next to the GUID text of GbCountryID.
        /// </summary>
        internal const string DefaultCountryIsoCode = "GB";
        internal const string CloneMethodName = "Clone";
        internal const string ExceededMaximumNumberOfItems = "Exceeded maximum number of items";

        /// <summary>
        /// Declared public, but the class is internal, so it can still only be reached from inside
        /// the assembly.
        /// </summary>
        public const string CommDb = "COMMDB";
        /// <summary>
        /// Joins the reference parts with dashes: "A-B-C", or "A-B" without the date.
        /// </summary>
        internal const string EntryReferenceWithDateFormat = "{0}-{1}-{2}";
        internal const string EntryReferenceFormat = "{0}-{1}";
        /// <summary>
        /// In .NET custom formats, "/" and ":" are replaced by the culture's separators, and HH is
        /// a 24-hour hour, e.g. 14 Mar 2:05 pm gives "14/03/YYYY" and "14:05".
        /// </summary>
        internal const string DayMonthYear = "dd/MM/yyyy";
        internal const string TimeFormat = "HH:mm"; // IgnoreSpellCheck
        /// <summary>
        /// No group separators, at least one integer digit, and fixed decimals: 1234.5 gives
        /// "1234.50", 0 gives "0.00", and the quantity form turns 2.5 into "2.500".
        /// </summary>
        internal const string CurrencyValueFormat = "#########0.00"; // IgnoreSpellCheck
        internal const string QuantityValueFormat = "##########0.000"; // IgnoreSpellCheck

        /// <summary>
        /// Validation rule keys for contacts, accounts, relationships, sheds, agents, carriers and
        /// countries.
        /// </summary>
        internal const string ContactLastNameMandatory = "ContactLastNameMandatory";
        internal const string AccountAddressDescriptionMandatory = "AccountAddressDescriptionMandatory";
        internal const string AccountAddressStreet1Mandatory = "AccountAddressStreet1Mandatory";
        internal const string AccountAddressCountryMandatory = "AccountAddressCountryMandatory";
        internal const string AccountShortCodeMandatory = "AccountShortCodeMandatory";
        internal const string AccountNameMandatory = "AccountNameMandatory";
        internal const string AccountPrimaryAddressIsMandatory = "AccountPrimaryAddressIsMandatory";
        internal const string AccountShortCodeAlreadyExists = "AccountShortCodeAlreadyExists";
        internal const string MissingCrmDocumentCodeRule = "MissingCrmDocumentCodeRule";
        internal const string AccountRelationshipConsigneeMustBeSelected = "AccountRelationshipConsigneeMustBeSelected";
        internal const string AccountRelationshipConsignorMustBeSelected = "AccountRelationshipConsignorMustBeSelected";
        internal const string AccountRelationshipCustomerMustBeSelected = "AccountRelationshipCustomerMustBeSelected";
        internal const string AccountRelationshipMustSelectRelationshipType = "AccountRelationshipMustSelectRelationshipType";
        internal const string AccountMustBePartyInRelationship = "AccountMustBePartyInRelationship";
        internal const string ShedCodeIsInUse = "ShedCodeIsInUse";
        internal const string ShedAirportCodeIsMandatory = "ShedAirportCodeIsMandatory";
        internal const string ShedCodeIsMandatory = "ShedCodeIsMandatory";
        internal const string ShedNameIsMandatory = "ShedNameIsMandatory";
        internal const string ShedLocationIsMandatory = "ShedLocationIsMandatory";
        internal const string AgentCodeIsInUse = "AgentCodeIsInUse";
        internal const string AgentAirportCodeIsMandatory = "AgentAirportCodeIsMandatory";
        internal const string AgentCodeIsMandatory = "AgentCodeIsMandatory";
        internal const string AgentNameIsMandatory = "AgentNameIsMandatory";
        internal const string AgentTypeIsMandatory = "AgentTypeIsMandatory";
        internal const string AirCarrierNameMandatory = "AirCarrierNameMandatory"; // IgnoreSpellCheck
        internal const string AirCarrierCodeMandatory = "AirCarrierCodeMandatory"; // IgnoreSpellCheck
        internal const string AirCarrierCodeUnique = "AirCarrierCodeUnique"; // IgnoreSpellCheck
        internal const string AirCarrierIcaoCodeMandatory = "AirCarrierIcaoCodeMandatory"; // IgnoreSpellCheck
        internal const string OceanCarrierNameMandatory = "OceanCarrierNameMandatory"; // IgnoreSpellCheck
        internal const string OceanCarrierCodeMandatory = "OceanCarrierCodeMandatory"; // IgnoreSpellCheck
        internal const string OceanCarrierCodeUnique = "OceanCarrierCodeUnique"; // IgnoreSpellCheck
        internal const string CountryNameMandatory = "CountryNameMandatory";
        internal const string CountryIsoCodeMandatory = "CountryIsoCodeMandatory";
        internal const string CountryIsoCodeUnique = "CountryIsoCodeUnique";

        internal const string ErtsInventoryReceiptNotAssociated = "The ErtsInventoryReceipt is not associated with this ErtsReceipt";
        internal const string ErtsReceiptWarehouseLocationIsMandatoryRule = "ErtsReceiptWarehouseLocationIsMandatoryRule"; // IgnoreSpellCheck
        internal const string ErtsReceiptNumberOfPiecesIsMandatoryRule = "ErtsReceiptNumberOfPiecesIsMandatoryRule"; // IgnoreSpellCheck
        internal const string WarehouseLocationNotValidForBadgeRuleName = "WarehouseLocationNotValidForBadgeRule"; // IgnoreSpellCheck
        internal const string WarehouseLocationIsInactiveRuleName = "WarehouseLocationIsInactiveRule"; // IgnoreSpellCheck
        internal const string GetNextReferenceNumberStoredProcedureName = "GetNextReferenceNumber";
        internal const string GetNextReferenceNumberStoredProcedureSchemaName = "System";
        internal const string GetNextReferenceNumberStoredProcedurePropertyName = "NextReferenceNumber"; // IgnoreSpellCheck
        internal const string GetNextReferenceNumberStoredProcedureParamaterName = "@Reference"; // IgnoreSpellCheck
        internal const string GetDeclarationDetailsStoredProcedureSchemaName = "Declaration";
        internal const string GetDeclarationDetailsStoredProcedureName = "GetDeclarationDetails";
        internal const string GetDeclarationDetailsStoredProcedureParameterName = "@DeclarationID";

        /// <summary>
        /// One-letter reference number types; "D", "S" and "C" also appear in other sets above.
        /// </summary>
        internal const string ReferenceNumberTypeReceipt = "R";
        internal const string ReferenceNumberTypeDelivery = "D";
        internal const string ReferenceNumberTypeReleaseNote = "N";
        internal const string ReferenceNumberTypeShipment = "S";
        internal const string ReferenceNumberTypeConsolidation = "C";

        internal const string ErtsDeliveryAssociatedErtsInventoryRecordsMustBeSame = "All receipts must be associated with the same ErtsInventory record";
        internal const string ErtsDeliveryCannotDeliverMoreThanReceived = "Cannot deliver more than has been received";

        internal const string CTypeShipmentDescriptionCode = "C";
        internal const string ETypeShipmentDescriptionCode = "E";
        internal const string RoadShipment = "ROAD";
        /// <summary>
        /// The IATA three-letter airport code, matching the constant's name.
        /// </summary>
        internal const string InterAirportRemovalHeathrow = "LHR";

        internal const string C1ReportTypeCode = "C1";
        /// <summary>
        /// Plain SQL that returns the columns TsrCode, Name and UnLocationID in that order.
        /// </summary>
        internal const string PortOfShipmentPassThroughQuery = "Select TsrCode, Name, UnLocationID from System.TranshipmentShipmentPortCodesView";
        /// <summary>
        /// This parameter name has no "@", unlike the stored procedure parameters above.
        /// </summary>
        internal const string PortOfShipmentParamterName = "Code";
        internal const string PortOfShipmentDynamicEntityName = "ShipmentPortCode";
        internal const string DeclarationDynamicEntityName = "DynamicDeclaration";
        internal const string DynamicEntityTypeContructor = "Default";
        internal const string PortOfShipmentSchema = "System";
        internal const string PortOfShipmentStoredProcedureName = "GetListOfPortCodes";
        internal const string PortOfShipmentPortCodeStoredProcedureName = "GetListOfPortOfShipmentCodesByCodeForTranshipment";

        #region TemplateTypeId
        /// <summary>
        /// Type identifiers stored as GUID text and parsed the same way as the other IDs.
        /// </summary>
        internal const string ImportItemTemplateTypeId = "630682bd-91c6-43ba-a5d5-9c5300f25ff3";// IgnoreSpellCheck
        internal const string ExportItemTemplateTypeId = "a701513b-f8a5-4198-a899-9c5300f28017";// IgnoreSpellCheck
        #endregion
        #region FavouriteTypeId
        internal const string ImportItemFavouriteTypeId = "2bc8d674-730d-4461-9458-9f640094f0f5";// IgnoreSpellCheck
        internal const string ExportItemFavouriteTypeId = "92cfbe85-28d0-46d8-9a2b-9f640095772f";// IgnoreSpellCheck
        #endregion
        #region CrmAiStatement
        internal const string CrmAiStatementTextIsMandatoryRuleName = "CrmAiStatementTextIsMandatory";
        internal const string CrmAiStatementCodeIsMandatoryRuleName = "CrmAiStatementCodeIsMandatory";
        internal const string CrmAiStatementDescriptionIsMandatoryRuleName = "CrmAiStatementDescriptionIsMandatory";
        #endregion

        #region Company Extensions
        /// <summary>
        /// Upper-case company suffixes; the values padded with spaces, such as " AND ", match whole
        /// words only, so "SMITH AND SONS" contains one but "HAND TOOLS" does not.
        /// </summary>
        internal const string IncExtension = "INC";
        internal const string IncorporatedExtension = "INCORPORATED";
        internal const string ProprietaryLimitedExtension = "PROPRIETARY LIMITED";
        internal const string LimitedExtension = "LIMITED";
        internal const string PtyLtdExtension = "PTY LTD";
        internal const string LtdExtension = "LTD";
        internal const string CorpExtension = "CORP";
        internal const string TheExtension = " THE ";
        internal const string AndExtension = " AND ";
        internal const string PlcExtension = " PLC";
        internal const string StartingTheExtension = "THE ";
        #endregion

        #region Processes
        internal const string MaintainInventoryTaskKey = "jobTask://imports.air.inventoryConsignment";
        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";
        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";
        internal const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";
        internal const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";
        internal const string ExportRoadCustomsActionTaskKey = "jobTask://exports.road.customsAction";
        internal const string ImportRoadCustomsActionTaskKey = "jobTask://imports.road.customsAction";
        internal const string ShipmentTaskKey = "jobTask://shipment";
        internal const string DepTaskKey = "jobTask://dep.arriveGoods";
        internal const string CollectionNoteTaskKey = "jobTask://collectionNote";
        internal const string DeliveryNoteTaskKey = "jobTask://deliveryNote";
        internal const string JobCostingTaskKey = "jobTask://jobCosting";
        internal const string CustomsWarehousingTaskKey = "jobTask://customswarehouse.stockHeader";
        #endregion Processes

        internal const string CommunityTransitDisplayFormat = "{0} - {1}";
        internal const string ManualClearanceInventoryLinkDeclarationRuleName = "ManualClearanceInventoryLinkDeclarationRule";
        internal const string ManualClearanceNotAcceptedDeclarationRuleName = "ManualClearanceNotAcceptedDeclarationRule";
        internal const string ManualClearanceOfExportRecordIsNotAllowedRuleName = "ManualClearanceOfExportRecordIsNotAllowedRule";

        /// <summary>
        /// Name of the country group membership, as text.
        /// </summary>
        internal const string EuCountryGroupMembershipName = "EU";

        #region AllowedEntryType
        //Allowed Entry type API value found at type releaseNote.xsli commEntryTypeCode
        internal const string AllowedEntryTypeS = "cf3eff3f-54e9-4fe2-9e0f-9eb500a80203";// IgnoreSpellCheck
        internal const string AllowedEntryTypeC = "919a6a08-d1ad-4bdf-9618-9eb500a82182";// IgnoreSpellCheck
        #endregion

        #region Import-Export-Indicator
        // Import_export_indicator compares with the IndicatorSingleDigitCode of declarationTypeExports.xsli type
        internal const string ImportExportIndicatorImport = "ecfbb5e0-37dd-4696-a50b-9eb500a1bf42";// IgnoreSpellCheck
        internal const string ImportExportIndicatorExport = "243a09c6-3de0-4743-a4bb-9eb500a1cb5b";// IgnoreSpellCheck
        #endregion

        #region ShipmentState
        internal const string ShipmentStateFinalisationInProgress = "5220a0b5-1b0d-444b-a99e-9e79011f5fcc";// IgnoreSpellCheck
        internal const string ShipmentStateFinalised = "ba389d19-f453-4d10-adaa-9e79011f884c";// IgnoreSpellCheck
        #endregion
    }
}
