/*
 * Builds a shared table of named links between row types of the model, one per public static field
 * of EntityRelations. The static constructor fills every field once, on first use of the class.
 * Each field pairs a single column read from one DataRow class with a single column from another,
 * plus the constant false and a name string equal to the field's name. No assignment reads another
 * field of this class, so the assignments may run in any order. Initialize has an empty body;
 * calling it only forces the static constructor to run before any field is read.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Runtime.InteropServices;
    using System.Transactions;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    
    /// <summary>
    /// The class <c>EntityRelations</c> provides access to all <see cref="T:FensaFen.Persistence.EntityRelation" /> instances of the model. 
    /// </summary>
    [System.SerializableAttribute()]
    [GuidAttribute("5d811c20-dae9-445a-b876-18f28ac149c6")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class EntityRelations {
        
        /// <summary>
        /// Every field below starts out null and is assigned once in the static constructor, before
        /// any code can read it. Names follow Left_Right. For this field the first column array
        /// holds AccountingRejectionTypeDataRow.AccountingRejectionTypeID and the second holds
        /// AccountingRejectionDataRow.AccountingRejectionTypeID: the Left entity supplies its own
        /// ID, and the Right entity supplies the column that carries it. The fields are public and
        /// not readonly, so an assignment elsewhere replaces the shared object for every reader.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation AccountingRejectionType_AccountingRejection;
        
        /// <summary>
        /// First of two relations that start from AIStatementDataRow.AIStatementID; the next one
        /// ends at SadHeaderAiStatement. Both target columns are spelled AiStatementID with a
        /// lower-case i, unlike the key column AIStatementID. A search by exact column name has to
        /// allow for both spellings.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation AIStatement_DeclarationItemAiStatement;
        
        public static FensaFen.Persistence.EntityRelation AIStatement_SadHeaderAiStatement;
        
        /// <summary>
        /// Joins AIStatementCodeDataRow.AIStatementCodeID to AIStatementDataRow.StatementCodeID.
        /// The target column drops the AI prefix, so this relation cannot be found by matching
        /// identical column names on both sides.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation AIStatementCode_AIStatement;
        
        /// <summary>
        /// Both AmendmentResponse relations use AmendmentResponseDataRow.AmendmentResponseID as the
        /// first column and a same-named column on another row as the second.
        /// ItemResponseAmendmentResponse and SadAcceptanceResponseAmendmentResponse are each the
        /// right side of exactly two relations here, one for each ID column they hold. Each such
        /// row therefore ties one amendment response to one item response or one acceptance
        /// response.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation AmendmentResponse_ItemResponseAmendmentResponse;
        
        public static FensaFen.Persistence.EntityRelation AmendmentResponse_SadAcceptanceResponseAmendmentResponse;
        
        /// <summary>
        /// Links AuthorisationDataRow.AuthorisationID to WarehouseSiteDataRow.AuthorisationID.
        /// WarehouseSite's own key column is named SiteID rather than WarehouseSiteID, as the
        /// WarehouseSite_ relations further down show.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Authorisation_WarehouseSite;
        
        /// <summary>
        /// Relates BadgeDataRow to itself, so one badge row can point at another badge row. Any
        /// walk that follows relations from Badge to their right side reaches Badge again through
        /// this entry.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Badge_Badge;
        
        /// <summary>
        /// Three relations after Badge_Badge also start from BadgeDataRow.BadgeID, each ending at a
        /// differently named column: CrmDeclarationDefault.DefaultIsdBadgeID, DepHeader.BadgeID and
        /// SadHeader.DeclarantBadgeID. Badge is also the right side of UnLocation_Badge further
        /// down, through its UnLocationID column.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Badge_CrmDeclarationDefault;
        
        public static FensaFen.Persistence.EntityRelation Badge_DepHeader;
        
        public static FensaFen.Persistence.EntityRelation Badge_SadHeader;
        
        /// <summary>
        /// The left part of this name is a role, not a row type. The first column comes from
        /// TransportModeDataRow and the second is SadHeaderDataRow.TransportModeAtBorderID.
        /// InlandTransportMode_SadHeader uses the same first column and ends at
        /// InlandTransportModeID, so only the role prefix tells the two apart.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation BorderTransportMode_SadHeader;
        
        /// <summary>
        /// Ties CfspFrontierSummaryDataRow.CfspFrontierSummaryID to the same-named column on
        /// CfspSupplementarySummaryDataRow. The supplementary summary row also carries two
        /// declaration columns, which the Declaration_CfspSupplementarySummary pair covers.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation CfspFrontierSummary_CfspSupplementarySummary;
        
        /// <summary>
        /// ItemPartyDataRow.PartyID is the right side of six relations, from ConsigneeParty,
        /// ConsignorParty, DeclarantParty, QuasalixSupervisingOfficeParty, PremisesParty and Party,
        /// each starting from that row type's PartyID. SadHeaderPartyDataRow.PartyID is the right
        /// side of the same six. A lookup by that target column returns several entries, and only
        /// the left row type or the field name picks one.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation ConsigneeParty_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation ConsigneeParty_SadHeaderParty;
        
        public static FensaFen.Persistence.EntityRelation ConsignorParty_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation ConsignorParty_SadHeaderParty;
        
        /// <summary>
        /// CountryDataRow.CountryID is the first column of every Country_ entry and also of
        /// DestinationCountry, DispatchCountry, OriginCountry and TransportCountry further down.
        /// Each of the six party row types (consignee, consignor, declarant, Quasalix supervising
        /// office party, premises and plain Party) has its own Country_ relation ending at its
        /// CountryID column.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_ConsigneeParty;
        
        public static FensaFen.Persistence.EntityRelation Country_ConsignorParty;
        
        /// <summary>
        /// Pairs with CountryGroup_CountryGroupMembership below. CountryGroupMembershipDataRow
        /// holds both a CountryID and a CountryGroupID, so each membership row ties one country to
        /// one group.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_CountryGroupMembership;
        
        /// <summary>
        /// Ends at CrmDeclarationDefaultDataRow.DefaultCountryID rather than a column named
        /// CountryID. The CrmDeclarationDefault row also takes default badge, deferment prefix,
        /// representation and two sub-division columns from other row types through the relations
        /// named after it.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_CrmDeclarationDefault;
        
        public static FensaFen.Persistence.EntityRelation Country_DeclarantParty;
        
        /// <summary>
        /// EuCustomsOffice rows carry a CountryID through this relation. The same row type is the
        /// left side of EuCustomsOffice_SadHeader, which ends at the header's OfficeOfExitID, so a
        /// header reaches a country through its office of exit.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_EuCustomsOffice;
        
        /// <summary>
        /// Three Quasalix supervising office row types, Default, Party and User, each get a
        /// Country_ relation on CountryID. Default and User are also the left sides of the two
        /// relations ending at CrmCpcDefault. Party instead ends at ItemParty and SadHeaderParty,
        /// like the other party types.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_QuasalixSupervisingOfficeDefault;
        
        public static FensaFen.Persistence.EntityRelation Country_QuasalixSupervisingOfficeParty;
        
        public static FensaFen.Persistence.EntityRelation Country_QuasalixSupervisingOfficeUser;
        
        /// <summary>
        /// Itinerary rows carry a CountryID from this relation and a SadHeaderID from
        /// SadHeader_Itinerary, so each itinerary row is linked both to a country and to a header.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_Itinerary;
        
        public static FensaFen.Persistence.EntityRelation Country_Party;
        
        public static FensaFen.Persistence.EntityRelation Country_PremisesParty;
        
        /// <summary>
        /// Shed rows get their CountryID here and their UnLocationID from UnLocation_Shed.
        /// UnLocation rows have their own CountryID from Country_UnLocation, so Country is
        /// reachable from Shed both directly and through UnLocation, and the two paths can lead to
        /// different country rows.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Country_Shed;
        
        public static FensaFen.Persistence.EntityRelation Country_UnLocation;
        
        public static FensaFen.Persistence.EntityRelation CountryGroup_CountryGroupMembership;
        
        /// <summary>
        /// All four Cpc relations start from CpcDataRow.CpcCodeID, not from a column named CpcID.
        /// They end at same-named CpcCodeID columns on AllowedCpc, CpcAIStatementCode, CpcMeasures
        /// and ExcludedMethodOfPayment.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Cpc_AllowedCpc;
        
        public static FensaFen.Persistence.EntityRelation Cpc_CpcAIStatementCode;
        
        public static FensaFen.Persistence.EntityRelation Cpc_CpcMeasures;
        
        public static FensaFen.Persistence.EntityRelation Cpc_ExcludedMethodOfPayment;
        
        /// <summary>
        /// CpcMeasures and MeasurePreferenceCorrelation each take a group column from
        /// CpcMeasureGroupDataRow and a type column from CpcMeasureTypeDataRow. CpcMeasures also
        /// gets CpcCodeID, DocumentCodeID and DocumentStatusID from other relations.
        /// MeasurePreferenceCorrelation also gets PreferenceCodeID and TaxRateID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation CpcMeasureGroup_CpcMeasures;
        
        public static FensaFen.Persistence.EntityRelation CpcMeasureGroup_MeasurePreferenceCorrelation;
        
        public static FensaFen.Persistence.EntityRelation CpcMeasureType_CpcMeasures;
        
        public static FensaFen.Persistence.EntityRelation CpcMeasureType_MeasurePreferenceCorrelation;
        
        /// <summary>
        /// Runs from CurrencyDataRow.CurrencyID to CountryDataRow.CurrencyID. Here Country is on
        /// the right, although it is the left side of many other relations.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Currency_Country;
        
        /// <summary>
        /// This field and the seven numbered ones after it share the first column
        /// CurrencyDataRow.CurrencyID. They differ only in which SadAcceptanceResponse currency
        /// column they end at. The suffix is a plain counter, so code that picks one of these by
        /// name depends on the column mapping shown in the constructor, not on any meaning in the
        /// number.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_1;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_2;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_3;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_4;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_5;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_6;
        
        public static FensaFen.Persistence.EntityRelation Currency_SadAcceptanceResponse_7;
        
        /// <summary>
        /// DanPrefixDataRow.DanPrefixID feeds three columns:
        /// CrmDeclarationDefault.DefermentPrefixID here, and SadHeader.FirstDefermentPrefixID and
        /// SecondDefermentPrefixID through FirstDanPrefix_SadHeader and SecondDanPrefix_SadHeader.
        /// Each target column uses Deferment rather than Dan in its name.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DanPrefix_CrmDeclarationDefault;
        
        /// <summary>
        /// DeclarantParty follows the same pattern as the other party row types: PartyID to both
        /// link rows, plus PartyTypeID and CountryID relations that arrive from PartyType and
        /// Country.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DeclarantParty_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation DeclarantParty_SadHeaderParty;
        
        /// <summary>
        /// Six Cfsp relations come from DeclarationDataRow.DeclarationID, two for each summary row
        /// type. In each pair the unsuffixed entry ends at the row's DeclarationID and the _1 entry
        /// ends at a second declaration column. That column is IsdDueReportedOnFsdID for
        /// CfspFrontierSummary and FsdDeclarationID for the orphaned and plain supplementary
        /// summaries.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Declaration_CfspFrontierSummary;
        
        public static FensaFen.Persistence.EntityRelation Declaration_CfspFrontierSummary_1;
        
        public static FensaFen.Persistence.EntityRelation Declaration_CfspOrphanedSupplementarySummary;
        
        public static FensaFen.Persistence.EntityRelation Declaration_CfspOrphanedSupplementarySummary_1;
        
        public static FensaFen.Persistence.EntityRelation Declaration_CfspSupplementarySummary;
        
        public static FensaFen.Persistence.EntityRelation Declaration_CfspSupplementarySummary_1;
        
        /// <summary>
        /// The remaining Declaration relations end at columns named DeclarationID on DepHeader,
        /// JobDeclaration, JobTaskStatusDeclaration, OfflineImport and SadHeader. The exception is
        /// Declaration_OutOfWarehouseDucrs, whose target is IntoWarehouseDeclarationID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Declaration_DepHeader;
        
        public static FensaFen.Persistence.EntityRelation Declaration_JobDeclaration;
        
        public static FensaFen.Persistence.EntityRelation Declaration_JobTaskStatusDeclaration;
        
        public static FensaFen.Persistence.EntityRelation Declaration_OfflineImport;
        
        public static FensaFen.Persistence.EntityRelation Declaration_OutOfWarehouseDucrs;
        
        public static FensaFen.Persistence.EntityRelation Declaration_SadHeader;
        
        /// <summary>
        /// The name uses a role prefix: the first column is CurrencyDataRow.CurrencyID and the
        /// second is SadHeaderDataRow.DeclarationCurrencyID. InvoiceCurrency_SadHeader shares the
        /// first column and ends at InvoiceAmountCurrencyID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DeclarationCurrency_SadHeader;
        
        /// <summary>
        /// Both DeclarationStatus relations start from DeclarationStatusDataRow.DeclarationStatusID
        /// and both end on DeclarationDataRow. A Declaration row therefore holds two status
        /// references, and each one is resolved through its own relation.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DeclarationStatus_Declaration;
        
        public static FensaFen.Persistence.EntityRelation DeclarationStatus_Declaration_1;
        
        /// <summary>
        /// DeclarationTypeDataRow.DeclarationTypeID feeds five relations. Four of them end at
        /// columns named DeclarationTypeID; DeclarationType_OfflineImport ends at a column with a
        /// different name, shown in the constructor.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DeclarationType_AllowedCpc;
        
        public static FensaFen.Persistence.EntityRelation DeclarationType_AllowedSubDivision;
        
        public static FensaFen.Persistence.EntityRelation DeclarationType_Declaration;
        
        public static FensaFen.Persistence.EntityRelation DeclarationType_FecInstructionDeclarationType;
        
        public static FensaFen.Persistence.EntityRelation DeclarationType_OfflineImport;
        
        /// <summary>
        /// Destination and dispatch countries each appear twice, once for Item and once for
        /// SadHeader. Each goes from CountryDataRow.CountryID into a column named after its role.
        /// Only Item has OriginCountry_Item, and only SadHeader has TransportCountry_SadHeader.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DestinationCountry_Item;
        
        public static FensaFen.Persistence.EntityRelation DestinationCountry_SadHeader;
        
        /// <summary>
        /// Five ValueBuildup currency columns are reached from CurrencyDataRow.CurrencyID, each
        /// under a role-prefixed name (Discount, FreightCharge, Insurance, OtherChargesDeductions,
        /// VatValueAdjustment). The SadAcceptanceResponse currency family uses numbered suffixes
        /// instead, so no single naming scheme finds all currency links.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DiscountCurrency_ValueBuildup;
        
        public static FensaFen.Persistence.EntityRelation DispatchCountry_Item;
        
        public static FensaFen.Persistence.EntityRelation DispatchCountry_SadHeader;
        
        /// <summary>
        /// Document rows reach items and headers through ItemDocument and SadHeaderDocument. Each
        /// of those link rows is also the right side of a relation from Item or SadHeader, so it
        /// ties one document to one item or one header.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Document_ItemDocument;
        
        public static FensaFen.Persistence.EntityRelation Document_SadHeaderDocument;
        
        /// <summary>
        /// DocumentCodeID and DocumentStatusID are each the first column of two relations. In the
        /// one ending at CpcMeasures the target column keeps the full name; in the one ending at
        /// Document the target is shortened to CodeID or StatusID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation DocumentCode_CpcMeasures;
        
        public static FensaFen.Persistence.EntityRelation DocumentCode_Document;
        
        public static FensaFen.Persistence.EntityRelation DocumentStatus_CpcMeasures;
        
        public static FensaFen.Persistence.EntityRelation DocumentStatus_Document;
        
        /// <summary>
        /// Both EntryRoute relations start from EntryRouteDataRow.EntryRouteID and end on
        /// SadAcceptanceResponse, which therefore carries two entry-route references: the current
        /// one and the previous one named in the _1 target column.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation EntryRoute_SadAcceptanceResponse;
        
        public static FensaFen.Persistence.EntityRelation EntryRoute_SadAcceptanceResponse_1;
        
        public static FensaFen.Persistence.EntityRelation EuCustomsOffice_SadHeader;
        
        /// <summary>
        /// FecFailure rows are the left side of two relations, to ItemFecFailure and
        /// SadHeaderFecFailure, and the right side of FecInstruction_FecFailure through
        /// FecInstructionID. That chain joins an instruction to the items or headers it failed on.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation FecFailure_ItemFecFailure;
        
        public static FensaFen.Persistence.EntityRelation FecFailure_SadHeaderFecFailure;
        
        /// <summary>
        /// FecInstruction also reaches FecInstructionDeclarationType. That row is also the right
        /// side of DeclarationType_FecInstructionDeclarationType, so each such row pairs one
        /// instruction with one declaration type.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation FecInstruction_FecFailure;
        
        public static FensaFen.Persistence.EntityRelation FecInstruction_FecInstructionDeclarationType;
        
        public static FensaFen.Persistence.EntityRelation FirstDanPrefix_SadHeader;
        
        public static FensaFen.Persistence.EntityRelation FreightChargeCurrency_ValueBuildup;
        
        /// <summary>
        /// Both CrmCpcDefault relations start from the own ID column of a Quasalix supervising
        /// office row (the Default row's ID here, the User row's ID below) and end at the
        /// same-named column on CrmCpcDefaultDataRow.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation QuasalixSupervisingOfficeDefault_CrmCpcDefault;
        
        public static FensaFen.Persistence.EntityRelation QuasalixSupervisingOfficeParty_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation QuasalixSupervisingOfficeParty_SadHeaderParty;
        
        public static FensaFen.Persistence.EntityRelation QuasalixSupervisingOfficeUser_CrmCpcDefault;
        
        /// <summary>
        /// SadAcceptanceResponse is the right side of many single-column relations in this class:
        /// currency, entry route, IcsCode, report type, shed, status of export entry, warehousing
        /// response and SadResponse. Each target column on it is distinct.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation IcsCode_SadAcceptanceResponse;
        
        public static FensaFen.Persistence.EntityRelation InlandTransportMode_SadHeader;
        
        public static FensaFen.Persistence.EntityRelation InsuranceCurrency_ValueBuildup;
        
        public static FensaFen.Persistence.EntityRelation InvoiceCurrency_SadHeader;
        
        /// <summary>
        /// Item links out through ItemDataRow.ItemID to Container, DeclarationItemAiStatement,
        /// ItemDocument, ItemFecFailure, ItemParty, Package, PreviousDocument and Taxline. Item is
        /// itself the right side of SadHeader_Item through ItemDataRow.SadHeaderID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Item_Container;
        
        public static FensaFen.Persistence.EntityRelation Item_DeclarationItemAiStatement;
        
        public static FensaFen.Persistence.EntityRelation Item_ItemDocument;
        
        public static FensaFen.Persistence.EntityRelation Item_ItemFecFailure;
        
        public static FensaFen.Persistence.EntityRelation Item_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation Item_Package;
        
        public static FensaFen.Persistence.EntityRelation Item_PreviousDocument;
        
        public static FensaFen.Persistence.EntityRelation Item_Taxline;
        
        /// <summary>
        /// ItemResponseDataRow.ItemResponseID is the first column of the three item-level response
        /// relations. ItemResponse itself hangs from SadAcceptanceResponse_ItemResponse through its
        /// SadAcceptanceResponseID column.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation ItemResponse_ItemAmendmentTaxlineResponse;
        
        public static FensaFen.Persistence.EntityRelation ItemResponse_ItemResponseAmendmentResponse;
        
        public static FensaFen.Persistence.EntityRelation ItemResponse_ItemResponseTaxlineResponse;
        
        /// <summary>
        /// MethodOfPayment reaches Item through MethodOfPaymentID but reaches SadHeader through
        /// TransportMethodOfPaymentID. Tax lines and tax line responses do not use this row type;
        /// their payment-method columns come from TaxPaymentMethodDataRow.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation MethodOfPayment_Item;
        
        public static FensaFen.Persistence.EntityRelation MethodOfPayment_SadHeader;
        
        /// <summary>
        /// Runs the other way from most entries: the left row type supplies a column that refers to
        /// another row, and the right row type supplies its own key. The constructor shows the
        /// exact columns, and WarehouseSite_OfflineImport registers the reverse direction under a
        /// separate name.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation OfflineImport_WarehouseSite;
        
        public static FensaFen.Persistence.EntityRelation OriginCountry_Item;
        
        public static FensaFen.Persistence.EntityRelation OtherChargesDeductionsCurrency_ValueBuildup;
        
        /// <summary>
        /// PackageKindDataRow.PackageKindID ends at PackageDataRow.KindID, so Package takes a kind
        /// from here and an ItemID from Item_Package.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation PackageKind_Package;
        
        /// <summary>
        /// The plain Party row type has the same two link relations as the specialised party types,
        /// with the same PartyID target columns. A query by target column alone cannot tell
        /// Party_ItemParty from ConsigneeParty_ItemParty.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Party_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation Party_SadHeaderParty;
        
        /// <summary>
        /// PartyTypeDataRow.PartyTypeID is the first column of six relations, one for each party
        /// row type, and each one ends at that row's PartyTypeID column.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation PartyType_ConsigneeParty;
        
        public static FensaFen.Persistence.EntityRelation PartyType_ConsignorParty;
        
        public static FensaFen.Persistence.EntityRelation PartyType_DeclarantParty;
        
        public static FensaFen.Persistence.EntityRelation PartyType_QuasalixSupervisingOfficeParty;
        
        public static FensaFen.Persistence.EntityRelation PartyType_Party;
        
        public static FensaFen.Persistence.EntityRelation PartyType_PremisesParty;
        
        /// <summary>
        /// PreferenceCodeDataRow.PreferenceCodeID ends at Item.PreferenceCodeID and at
        /// MeasurePreferenceCorrelation.PreferenceCodeID, so the correlation row and the item refer
        /// to the same key column.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation PreferenceCode_Item;
        
        public static FensaFen.Persistence.EntityRelation PreferenceCode_MeasurePreferenceCorrelation;
        
        public static FensaFen.Persistence.EntityRelation PremisesParty_ItemParty;
        
        public static FensaFen.Persistence.EntityRelation PremisesParty_SadHeaderParty;
        
        /// <summary>
        /// PreviousDocument takes ItemID from Item_PreviousDocument, and ClassID and TypeID from
        /// these two relations. Its class and type columns drop their row-type prefix, unlike the
        /// key columns they refer to.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation PreviousDocumentClass_PreviousDocument;
        
        public static FensaFen.Persistence.EntityRelation PreviousDocumentType_PreviousDocument;
        
        /// <summary>
        /// ReportTypeDataRow.ReportTypeID ends at the same-named column on SadAcceptanceResponse.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation ReportType_SadAcceptanceResponse;
        
        /// <summary>
        /// RepresentationID on CrmDeclarationDefault keeps the key's name, while the SadHeader
        /// target is DeclarantRepresentationID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Representation_CrmDeclarationDefault;
        
        public static FensaFen.Persistence.EntityRelation Representation_SadHeader;
        
        /// <summary>
        /// ResponseTypeDataRow.ResponseTypeID ends at SadResponseDataRow.ResponseTypeEntityColumn.
        /// Unlike every other target column in this class, its name has no ID ending.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation ResponseType_SadResponse;
        
        /// <summary>
        /// SadAcceptanceResponseDataRow.SadAcceptanceResponseID is the first column of four
        /// relations, to AccountingRejection, ItemResponse and the two acceptance-level link rows.
        /// AccountingRejection also takes its type from
        /// AccountingRejectionType_AccountingRejection.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation SadAcceptanceResponse_AccountingRejection;
        
        public static FensaFen.Persistence.EntityRelation SadAcceptanceResponse_ItemResponse;
        
        public static FensaFen.Persistence.EntityRelation SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse;
        
        public static FensaFen.Persistence.EntityRelation SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse;
        
        /// <summary>
        /// SadHeaderDataRow.SadHeaderID is the first column of most SadHeader_ relations here:
        /// AcceptanceSummary, Amendment, DeclaredWarehouseSite, Item, Itinerary, the three header
        /// link rows, SadHeaderParty, SadResponse, Seal and ValueBuildup. SadHeader_GoodsLocation
        /// is the exception.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation SadHeader_AcceptanceSummary;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_Amendment;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_DeclaredWarehouseSite;
        
        /// <summary>
        /// Unlike its neighbours, this relation does not start from SadHeaderID. The first column
        /// is SadHeader's GoodsLocationID and the second is GoodsLocation's own key, so the header
        /// is the referring side even though it comes first in the name.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation SadHeader_GoodsLocation;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_Item;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_Itinerary;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_SadHeaderAiStatement;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_SadHeaderDocument;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_SadHeaderFecFailure;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_SadHeaderParty;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_SadResponse;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_Seal;
        
        public static FensaFen.Persistence.EntityRelation SadHeader_ValueBuildup;
        
        /// <summary>
        /// SadResponse reaches SadAcceptanceResponse and SadErrorResponse through SadResponseID.
        /// SadResponse itself takes SadHeaderID and a response type from SadHeader_SadResponse and
        /// ResponseType_SadResponse.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation SadResponse_SadAcceptanceResponse;
        
        public static FensaFen.Persistence.EntityRelation SadResponse_SadErrorResponse;
        
        public static FensaFen.Persistence.EntityRelation SecondDanPrefix_SadHeader;
        
        /// <summary>
        /// ShedDataRow.ShedID ends at SadAcceptanceResponse.GoodsLocationID and at
        /// SadHeader.GoodsLocationShedID. SadHeader's own GoodsLocationID column belongs to
        /// SadHeader_GoodsLocation instead, so the same column name GoodsLocationID refers to a
        /// Shed row on one row type and to a GoodsLocation row on the other.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation Shed_SadAcceptanceResponse;
        
        public static FensaFen.Persistence.EntityRelation Shed_SadHeader;
        
        /// <summary>
        /// StatusOfExportEntryDataRow.StatusOfExportEntryID ends at the same-named column on
        /// SadAcceptanceResponse.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation StatusOfExportEntry_SadAcceptanceResponse;
        
        /// <summary>
        /// SubDivisionDataRow.SubDivisionID feeds AllowedSubDivision, SadHeader.TypeSubDivisionsID
        /// and the two CrmDeclarationDefault relations near the end of the list. AllowedSubDivision
        /// also takes DeclarationTypeID, so it pairs one sub-division with one declaration type.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation SubDivision_AllowedSubDivision;
        
        public static FensaFen.Persistence.EntityRelation SubDivision_SadHeader;
        
        /// <summary>
        /// The key column on TaxlineResponseDataRow is spelled TaxLineResponseID with a capital L,
        /// while both target columns are spelled TaxlineResponseID. Exact-name matching across the
        /// two sides fails for these relations.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation TaxlineResponse_ItemResponseTaxlineResponse;
        
        public static FensaFen.Persistence.EntityRelation TaxlineResponse_SadAcceptanceResponseTaxlineResponse;
        
        /// <summary>
        /// TaxOverrideCode pair: the unsuffixed entry ends at CurrentTaxOverrideCodeID and _1 at
        /// PreviousTaxOverrideCodeID. Separately, Taxline's target is OverrideCodeID and
        /// TaxlineResponse's target is TaxOverrideID, so each row type names the same reference
        /// differently.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation TaxOverrideCode_ItemAmendmentTaxlineResponse;
        
        public static FensaFen.Persistence.EntityRelation TaxOverrideCode_ItemAmendmentTaxlineResponse_1;
        
        public static FensaFen.Persistence.EntityRelation TaxOverrideCode_Taxline;
        
        public static FensaFen.Persistence.EntityRelation TaxOverrideCode_TaxlineResponse;
        
        /// <summary>
        /// In this family the suffix has the opposite meaning from the TaxOverrideCode, TaxRate and
        /// TaxType pairs: the unsuffixed entry ends at PreviousMethodOfPaymentID and _1 at
        /// CurrentMethodOfPaymentID. Code that assumes _1 always means previous picks the wrong
        /// column here.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation TaxPaymentMethod_ExcludedMethodOfPayment;
        
        public static FensaFen.Persistence.EntityRelation TaxPaymentMethod_ItemAmendmentTaxlineResponse;
        
        public static FensaFen.Persistence.EntityRelation TaxPaymentMethod_ItemAmendmentTaxlineResponse_1;
        
        public static FensaFen.Persistence.EntityRelation TaxPaymentMethod_Taxline;
        
        public static FensaFen.Persistence.EntityRelation TaxPaymentMethod_TaxlineResponse;
        
        /// <summary>
        /// TaxRate pair: the unsuffixed entry ends at CurrentTaxRateID and _1 at PreviousTaxRateID.
        /// TaxRate also feeds Taxline.RateID, TaxlineResponse.TaxRateID and
        /// MeasurePreferenceCorrelation.TaxRateID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation TaxRate_ItemAmendmentTaxlineResponse;
        
        public static FensaFen.Persistence.EntityRelation TaxRate_ItemAmendmentTaxlineResponse_1;
        
        public static FensaFen.Persistence.EntityRelation TaxRate_MeasurePreferenceCorrelation;
        
        public static FensaFen.Persistence.EntityRelation TaxRate_Taxline;
        
        public static FensaFen.Persistence.EntityRelation TaxRate_TaxlineResponse;
        
        /// <summary>
        /// TaxType pair: the unsuffixed entry ends at CurrentTaxTypeID and _1 at PreviousTaxTypeID.
        /// Taxline's target is shortened to TypeID, and TaxlineResponse keeps TaxTypeID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation TaxType_ItemAmendmentTaxlineResponse;
        
        public static FensaFen.Persistence.EntityRelation TaxType_ItemAmendmentTaxlineResponse_1;
        
        public static FensaFen.Persistence.EntityRelation TaxType_Taxline;
        
        public static FensaFen.Persistence.EntityRelation TaxType_TaxlineResponse;
        
        /// <summary>
        /// CountryDataRow.CountryID ends at SadHeaderDataRow.TransportCountryID. No Item relation
        /// uses a transport country.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation TransportCountry_SadHeader;
        
        /// <summary>
        /// UnLocationDataRow.UnLocationID feeds Badge and Shed through columns named UnLocationID,
        /// and feeds ValueBuildup through a column with a role name, shown in the constructor.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation UnLocation_Badge;
        
        public static FensaFen.Persistence.EntityRelation UnLocation_Shed;
        
        public static FensaFen.Persistence.EntityRelation UnLocation_ValueBuildup;
        
        /// <summary>
        /// ValuationAdjustment and ValuationMethod each end at the same-named ID column on
        /// ItemDataRow. Neither reaches SadHeader.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation ValuationAdjustment_Item;
        
        public static FensaFen.Persistence.EntityRelation ValuationMethod_Item;
        
        /// <summary>
        /// Last of the five role-named ValueBuildup currency relations, ending at
        /// VatValueAdjustmentCurrencyID.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation VatValueAdjustmentCurrency_ValueBuildup;
        
        /// <summary>
        /// WarehouseSiteDataRow.SiteID is the first column here. DeclaredWarehouseSite also takes
        /// SadHeaderID from SadHeader_DeclaredWarehouseSite, so each declared-site row ties one
        /// site to one header.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation WarehouseSite_DeclaredWarehouseSite;
        
        public static FensaFen.Persistence.EntityRelation WarehouseSite_OfflineImport;
        
        /// <summary>
        /// WarehousingResponseDataRow.WarehousingResponseID ends at the same-named column on
        /// SadAcceptanceResponse.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation WarehousingResponse_SadAcceptanceResponse;
        
        /// <summary>
        /// These two SubDivision relations sit after WarehousingResponse rather than with the other
        /// SubDivision entries, so position in the list is no guide to finding a relation. Both end
        /// on CrmDeclarationDefault, at two different default sub-division columns.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation SubDivision_CrmDeclarationDefault;
        
        public static FensaFen.Persistence.EntityRelation SubDivision_CrmDeclarationDefault_1;
        
        /// <summary>
        /// CrmDeclarationDefaultDataRow.CrmDeclarationDefaultID ends at the same-named column on
        /// CrmDeclarationDefaultBranchReferenceDataRow. The CrmDeclarationDefault row is therefore
        /// the left side only here and the right side of several relations above.
        /// </summary>
        public static FensaFen.Persistence.EntityRelation CrmDeclarationDefault_CrmDeclarationDefaultBranchReference;
        
        /// <summary>
        /// The runtime runs this constructor once, under its own lock, at the first access to any
        /// static member. Because it is declared explicitly, it runs at that access and not
        /// earlier. Each assignment reads static column fields of DataRow classes, which starts
        /// their own type initialization. If any step throws, every later access to EntityRelations
        /// fails with TypeInitializationException. A field added without a matching assignment here
        /// stays null.
        /// </summary>
        static EntityRelations() {
            // Every assignment follows this shape: a one-element array with the left column, a
            // one-element array with the right column, the constant false, and a name string equal
            // to the field name. The string is the only name the EntityRelation object receives,
            // so it must be renamed along with the field.
            EntityRelations.AccountingRejectionType_AccountingRejection = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AccountingRejectionTypeDataRow.AccountingRejectionTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AccountingRejectionDataRow.AccountingRejectionTypeIDEntityColumn}, false, "AccountingRejectionType_AccountingRejection");
            EntityRelations.AIStatement_DeclarationItemAiStatement = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AIStatementDataRow.AIStatementIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarationItemAiStatementDataRow.AiStatementIDEntityColumn}, false, "AIStatement_DeclarationItemAiStatement");
            EntityRelations.AIStatement_SadHeaderAiStatement = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AIStatementDataRow.AIStatementIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderAiStatementDataRow.AiStatementIDEntityColumn}, false, "AIStatement_SadHeaderAiStatement");
            EntityRelations.AIStatementCode_AIStatement = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AIStatementCodeDataRow.AIStatementCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AIStatementDataRow.StatementCodeIDEntityColumn}, false, "AIStatementCode_AIStatement");
            EntityRelations.AmendmentResponse_ItemResponseAmendmentResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AmendmentResponseDataRow.AmendmentResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseAmendmentResponseDataRow.AmendmentResponseIDEntityColumn}, false, "AmendmentResponse_ItemResponseAmendmentResponse");
            EntityRelations.AmendmentResponse_SadAcceptanceResponseAmendmentResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AmendmentResponseDataRow.AmendmentResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseAmendmentResponseDataRow.AmendmentResponseIDEntityColumn}, false, "AmendmentResponse_SadAcceptanceResponseAmendmentResponse");
            EntityRelations.Authorisation_WarehouseSite = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        AuthorisationDataRow.AuthorisationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        WarehouseSiteDataRow.AuthorisationIDEntityColumn}, false, "Authorisation_WarehouseSite");
            // Both arrays read from BadgeDataRow: BadgeID on the left and DefaultBadgeID on the
            // right. The relation is the only one here whose two sides are the same row type.
            EntityRelations.Badge_Badge = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        BadgeDataRow.BadgeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        BadgeDataRow.DefaultBadgeIDEntityColumn}, false, "Badge_Badge");
            EntityRelations.Badge_CrmDeclarationDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        BadgeDataRow.BadgeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.DefaultIsdBadgeIDEntityColumn}, false, "Badge_CrmDeclarationDefault");
            EntityRelations.Badge_DepHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        BadgeDataRow.BadgeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DepHeaderDataRow.BadgeIDEntityColumn}, false, "Badge_DepHeader");
            EntityRelations.Badge_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        BadgeDataRow.BadgeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.DeclarantBadgeIDEntityColumn}, false, "Badge_SadHeader");
            // Worked example of a role-prefixed name: the left column is
            // TransportModeDataRow.TransportModeID, not a column on any row type called
            // BorderTransportMode, and the right column is SadHeader's TransportModeAtBorderID.
            EntityRelations.BorderTransportMode_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TransportModeDataRow.TransportModeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.TransportModeAtBorderIDEntityColumn}, false, "BorderTransportMode_SadHeader");
            EntityRelations.CfspFrontierSummary_CfspSupplementarySummary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CfspFrontierSummaryDataRow.CfspFrontierSummaryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspSupplementarySummaryDataRow.CfspFrontierSummaryIDEntityColumn}, false, "CfspFrontierSummary_CfspSupplementarySummary");
            EntityRelations.ConsigneeParty_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ConsigneePartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.PartyIDEntityColumn}, false, "ConsigneeParty_ItemParty");
            EntityRelations.ConsigneeParty_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ConsigneePartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.PartyIDEntityColumn}, false, "ConsigneeParty_SadHeaderParty");
            EntityRelations.ConsignorParty_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ConsignorPartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.PartyIDEntityColumn}, false, "ConsignorParty_ItemParty");
            EntityRelations.ConsignorParty_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ConsignorPartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.PartyIDEntityColumn}, false, "ConsignorParty_SadHeaderParty");
            EntityRelations.Country_ConsigneeParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ConsigneePartyDataRow.CountryIDEntityColumn}, false, "Country_ConsigneeParty");
            EntityRelations.Country_ConsignorParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ConsignorPartyDataRow.CountryIDEntityColumn}, false, "Country_ConsignorParty");
            EntityRelations.Country_CountryGroupMembership = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CountryGroupMembershipDataRow.CountryIDEntityColumn}, false, "Country_CountryGroupMembership");
            EntityRelations.Country_CrmDeclarationDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.DefaultCountryIDEntityColumn}, false, "Country_CrmDeclarationDefault");
            EntityRelations.Country_DeclarantParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarantPartyDataRow.CountryIDEntityColumn}, false, "Country_DeclarantParty");
            EntityRelations.Country_EuCustomsOffice = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        EuCustomsOfficeDataRow.CountryIDEntityColumn}, false, "Country_EuCustomsOffice");
            EntityRelations.Country_QuasalixSupervisingOfficeDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficeDefaultDataRow.CountryIDEntityColumn}, false, "Country_QuasalixSupervisingOfficeDefault");
            EntityRelations.Country_QuasalixSupervisingOfficeParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficePartyDataRow.CountryIDEntityColumn}, false, "Country_QuasalixSupervisingOfficeParty");
            EntityRelations.Country_QuasalixSupervisingOfficeUser = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficeUserDataRow.CountryIDEntityColumn}, false, "Country_QuasalixSupervisingOfficeUser");
            EntityRelations.Country_Itinerary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItineraryDataRow.CountryIDEntityColumn}, false, "Country_Itinerary");
            EntityRelations.Country_Party = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PartyDataRow.CountryIDEntityColumn}, false, "Country_Party");
            EntityRelations.Country_PremisesParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PremisesPartyDataRow.CountryIDEntityColumn}, false, "Country_PremisesParty");
            EntityRelations.Country_Shed = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ShedDataRow.CountryIDEntityColumn}, false, "Country_Shed");
            EntityRelations.Country_UnLocation = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        UnLocationDataRow.CountryIDEntityColumn}, false, "Country_UnLocation");
            EntityRelations.CountryGroup_CountryGroupMembership = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryGroupDataRow.CountryGroupIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CountryGroupMembershipDataRow.CountryGroupIDEntityColumn}, false, "CountryGroup_CountryGroupMembership");
            EntityRelations.Cpc_AllowedCpc = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcDataRow.CpcCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AllowedCpcDataRow.CpcCodeIDEntityColumn}, false, "Cpc_AllowedCpc");
            EntityRelations.Cpc_CpcAIStatementCode = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcDataRow.CpcCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CpcAIStatementCodeDataRow.CpcCodeIDEntityColumn}, false, "Cpc_CpcAIStatementCode");
            EntityRelations.Cpc_CpcMeasures = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcDataRow.CpcCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasuresDataRow.CpcCodeIDEntityColumn}, false, "Cpc_CpcMeasures");
            EntityRelations.Cpc_ExcludedMethodOfPayment = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcDataRow.CpcCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ExcludedMethodOfPaymentDataRow.CpcCodeIDEntityColumn}, false, "Cpc_ExcludedMethodOfPayment");
            EntityRelations.CpcMeasureGroup_CpcMeasures = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasureGroupDataRow.CpcMeasureGroupIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasuresDataRow.CpcMeasureGroupIDEntityColumn}, false, "CpcMeasureGroup_CpcMeasures");
            EntityRelations.CpcMeasureGroup_MeasurePreferenceCorrelation = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasureGroupDataRow.CpcMeasureGroupIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        MeasurePreferenceCorrelationDataRow.CpcMeasureGroupIDEntityColumn}, false, "CpcMeasureGroup_MeasurePreferenceCorrelation");
            EntityRelations.CpcMeasureType_CpcMeasures = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasureTypeDataRow.CpcMeasureTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasuresDataRow.CpcMeasureTypeIDEntityColumn}, false, "CpcMeasureType_CpcMeasures");
            EntityRelations.CpcMeasureType_MeasurePreferenceCorrelation = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasureTypeDataRow.CpcMeasureTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        MeasurePreferenceCorrelationDataRow.CpcMeasureTypeIDEntityColumn}, false, "CpcMeasureType_MeasurePreferenceCorrelation");
            EntityRelations.Currency_Country = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CurrencyIDEntityColumn}, false, "Currency_Country");
            // The eight Currency_SadAcceptanceResponse targets, unsuffixed through _7, are
            // DeclarationCurrencyID, FreightChargeCurrencyID, InsuranceCurrencyID,
            // InvoiceCurrencyID, InvoiceDiscountCurrencyID, OtherChargesCurrencyID,
            // ResponseCurrencyID and VatAdjustmentCurrencyID. That list follows the alphabetical
            // order of the target column names.
            EntityRelations.Currency_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.DeclarationCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse");
            EntityRelations.Currency_SadAcceptanceResponse_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.FreightChargeCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_1");
            EntityRelations.Currency_SadAcceptanceResponse_2 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.InsuranceCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_2");
            EntityRelations.Currency_SadAcceptanceResponse_3 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.InvoiceCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_3");
            EntityRelations.Currency_SadAcceptanceResponse_4 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.InvoiceDiscountCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_4");
            EntityRelations.Currency_SadAcceptanceResponse_5 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.OtherChargesCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_5");
            EntityRelations.Currency_SadAcceptanceResponse_6 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.ResponseCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_6");
            EntityRelations.Currency_SadAcceptanceResponse_7 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.VatAdjustmentCurrencyIDEntityColumn}, false, "Currency_SadAcceptanceResponse_7");
            EntityRelations.DanPrefix_CrmDeclarationDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DanPrefixDataRow.DanPrefixIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.DefermentPrefixIDEntityColumn}, false, "DanPrefix_CrmDeclarationDefault");
            EntityRelations.DeclarantParty_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarantPartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.PartyIDEntityColumn}, false, "DeclarantParty_ItemParty");
            EntityRelations.DeclarantParty_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarantPartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.PartyIDEntityColumn}, false, "DeclarantParty_SadHeaderParty");
            EntityRelations.Declaration_CfspFrontierSummary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspFrontierSummaryDataRow.DeclarationIDEntityColumn}, false, "Declaration_CfspFrontierSummary");
            // The _1 entry ends at IsdDueReportedOnFsdID rather than DeclarationID, so a frontier
            // summary row can refer to two Declaration rows, each through its own relation.
            EntityRelations.Declaration_CfspFrontierSummary_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspFrontierSummaryDataRow.IsdDueReportedOnFsdIDEntityColumn}, false, "Declaration_CfspFrontierSummary_1");
            EntityRelations.Declaration_CfspOrphanedSupplementarySummary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspOrphanedSupplementarySummaryDataRow.DeclarationIDEntityColumn}, false, "Declaration_CfspOrphanedSupplementarySummary");
            // In the orphaned summary the _1 target is FsdDeclarationID, the same name as in the
            // plain supplementary summary pair below.
            EntityRelations.Declaration_CfspOrphanedSupplementarySummary_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspOrphanedSupplementarySummaryDataRow.FsdDeclarationIDEntityColumn}, false, "Declaration_CfspOrphanedSupplementarySummary_1");
            EntityRelations.Declaration_CfspSupplementarySummary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspSupplementarySummaryDataRow.DeclarationIDEntityColumn}, false, "Declaration_CfspSupplementarySummary");
            EntityRelations.Declaration_CfspSupplementarySummary_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CfspSupplementarySummaryDataRow.FsdDeclarationIDEntityColumn}, false, "Declaration_CfspSupplementarySummary_1");
            EntityRelations.Declaration_DepHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DepHeaderDataRow.DeclarationIDEntityColumn}, false, "Declaration_DepHeader");
            EntityRelations.Declaration_JobDeclaration = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        JobDeclarationDataRow.DeclarationIDEntityColumn}, false, "Declaration_JobDeclaration");
            EntityRelations.Declaration_JobTaskStatusDeclaration = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        JobTaskStatusDeclarationDataRow.DeclarationIDEntityColumn}, false, "Declaration_JobTaskStatusDeclaration");
            EntityRelations.Declaration_OfflineImport = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        OfflineImportDataRow.DeclarationIDEntityColumn}, false, "Declaration_OfflineImport");
            // The target column is IntoWarehouseDeclarationID, the only Declaration relation here
            // whose target is not named DeclarationID or a Cfsp-specific declaration column.
            EntityRelations.Declaration_OutOfWarehouseDucrs = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        OutOfWarehouseDucrsDataRow.IntoWarehouseDeclarationIDEntityColumn}, false, "Declaration_OutOfWarehouseDucrs");
            EntityRelations.Declaration_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.DeclarationIDEntityColumn}, false, "Declaration_SadHeader");
            EntityRelations.DeclarationCurrency_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.DeclarationCurrencyIDEntityColumn}, false, "DeclarationCurrency_SadHeader");
            EntityRelations.DeclarationStatus_Declaration = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationStatusDataRow.DeclarationStatusIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationStatusIDEntityColumn}, false, "DeclarationStatus_Declaration");
            // The _1 entry ends at PreClearanceDeclarationStatusID, while the unsuffixed one above
            // ends at DeclarationStatusID on the same row type.
            EntityRelations.DeclarationStatus_Declaration_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationStatusDataRow.DeclarationStatusIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.PreClearanceDeclarationStatusIDEntityColumn}, false, "DeclarationStatus_Declaration_1");
            EntityRelations.DeclarationType_AllowedCpc = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationTypeDataRow.DeclarationTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AllowedCpcDataRow.DeclarationTypeIDEntityColumn}, false, "DeclarationType_AllowedCpc");
            EntityRelations.DeclarationType_AllowedSubDivision = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationTypeDataRow.DeclarationTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AllowedSubDivisionDataRow.DeclarationTypeIDEntityColumn}, false, "DeclarationType_AllowedSubDivision");
            EntityRelations.DeclarationType_Declaration = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationTypeDataRow.DeclarationTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarationDataRow.DeclarationTypeIDEntityColumn}, false, "DeclarationType_Declaration");
            EntityRelations.DeclarationType_FecInstructionDeclarationType = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationTypeDataRow.DeclarationTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        FecInstructionDeclarationTypeDataRow.DeclarationTypeIDEntityColumn}, false, "DeclarationType_FecInstructionDeclarationType");
            // The target is OfflineImportDataRow.DeclarationSubTypeID, so an offline import refers
            // to a DeclarationType row through a column whose name says sub-type.
            EntityRelations.DeclarationType_OfflineImport = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DeclarationTypeDataRow.DeclarationTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        OfflineImportDataRow.DeclarationSubTypeIDEntityColumn}, false, "DeclarationType_OfflineImport");
            EntityRelations.DestinationCountry_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.DestinationCountryIDEntityColumn}, false, "DestinationCountry_Item");
            EntityRelations.DestinationCountry_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.DestinationCountryIDEntityColumn}, false, "DestinationCountry_SadHeader");
            EntityRelations.DiscountCurrency_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.DiscountCurrencyIDEntityColumn}, false, "DiscountCurrency_ValueBuildup");
            EntityRelations.DispatchCountry_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.DispatchCountryIDEntityColumn}, false, "DispatchCountry_Item");
            EntityRelations.DispatchCountry_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.DispatchCountryIDEntityColumn}, false, "DispatchCountry_SadHeader");
            EntityRelations.Document_ItemDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DocumentDataRow.DocumentIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDocumentDataRow.DocumentIDEntityColumn}, false, "Document_ItemDocument");
            EntityRelations.Document_SadHeaderDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DocumentDataRow.DocumentIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDocumentDataRow.DocumentIDEntityColumn}, false, "Document_SadHeaderDocument");
            EntityRelations.DocumentCode_CpcMeasures = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DocumentCodeDataRow.DocumentCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasuresDataRow.DocumentCodeIDEntityColumn}, false, "DocumentCode_CpcMeasures");
            EntityRelations.DocumentCode_Document = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DocumentCodeDataRow.DocumentCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DocumentDataRow.CodeIDEntityColumn}, false, "DocumentCode_Document");
            EntityRelations.DocumentStatus_CpcMeasures = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DocumentStatusDataRow.DocumentStatusIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CpcMeasuresDataRow.DocumentStatusIDEntityColumn}, false, "DocumentStatus_CpcMeasures");
            EntityRelations.DocumentStatus_Document = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DocumentStatusDataRow.DocumentStatusIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DocumentDataRow.StatusIDEntityColumn}, false, "DocumentStatus_Document");
            EntityRelations.EntryRoute_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        EntryRouteDataRow.EntryRouteIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.EntryRouteIDEntityColumn}, false, "EntryRoute_SadAcceptanceResponse");
            // The _1 entry ends at PreviousEntryRouteID; the unsuffixed one above ends at
            // EntryRouteID.
            EntityRelations.EntryRoute_SadAcceptanceResponse_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        EntryRouteDataRow.EntryRouteIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.PreviousEntryRouteIDEntityColumn}, false, "EntryRoute_SadAcceptanceResponse_1");
            // The right column is SadHeaderDataRow.OfficeOfExitID, so the header refers to an
            // EuCustomsOffice row only in its office-of-exit role.
            EntityRelations.EuCustomsOffice_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        EuCustomsOfficeDataRow.EuCustomsOfficeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.OfficeOfExitIDEntityColumn}, false, "EuCustomsOffice_SadHeader");
            EntityRelations.FecFailure_ItemFecFailure = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        FecFailureDataRow.FecFailureIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemFecFailureDataRow.FecFailureIDEntityColumn}, false, "FecFailure_ItemFecFailure");
            EntityRelations.FecFailure_SadHeaderFecFailure = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        FecFailureDataRow.FecFailureIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderFecFailureDataRow.FecFailureIDEntityColumn}, false, "FecFailure_SadHeaderFecFailure");
            EntityRelations.FecInstruction_FecFailure = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        FecInstructionDataRow.FecInstructionIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        FecFailureDataRow.FecInstructionIDEntityColumn}, false, "FecInstruction_FecFailure");
            EntityRelations.FecInstruction_FecInstructionDeclarationType = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        FecInstructionDataRow.FecInstructionIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        FecInstructionDeclarationTypeDataRow.FecInstructionIDEntityColumn}, false, "FecInstruction_FecInstructionDeclarationType");
            EntityRelations.FirstDanPrefix_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DanPrefixDataRow.DanPrefixIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.FirstDefermentPrefixIDEntityColumn}, false, "FirstDanPrefix_SadHeader");
            EntityRelations.FreightChargeCurrency_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.FreightChargeCurrencyIDEntityColumn}, false, "FreightChargeCurrency_ValueBuildup");
            EntityRelations.QuasalixSupervisingOfficeDefault_CrmCpcDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficeDefaultDataRow.QuasalixSupervisingOfficeDefaultIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmCpcDefaultDataRow.QuasalixSupervisingOfficeDefaultIDEntityColumn}, false, "QuasalixSupervisingOfficeDefault_CrmCpcDefault");
            EntityRelations.QuasalixSupervisingOfficeParty_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficePartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.PartyIDEntityColumn}, false, "QuasalixSupervisingOfficeParty_ItemParty");
            EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficePartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.PartyIDEntityColumn}, false, "QuasalixSupervisingOfficeParty_SadHeaderParty");
            EntityRelations.QuasalixSupervisingOfficeUser_CrmCpcDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficeUserDataRow.QuasalixSupervisingOfficeUserIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmCpcDefaultDataRow.QuasalixSupervisingOfficeUserIDEntityColumn}, false, "QuasalixSupervisingOfficeUser_CrmCpcDefault");
            EntityRelations.IcsCode_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        IcsCodeDataRow.IcsCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.IcsCodeIDEntityColumn}, false, "IcsCode_SadAcceptanceResponse");
            EntityRelations.InlandTransportMode_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TransportModeDataRow.TransportModeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.InlandTransportModeIDEntityColumn}, false, "InlandTransportMode_SadHeader");
            EntityRelations.InsuranceCurrency_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.InsuranceCurrencyIDEntityColumn}, false, "InsuranceCurrency_ValueBuildup");
            EntityRelations.InvoiceCurrency_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.InvoiceAmountCurrencyIDEntityColumn}, false, "InvoiceCurrency_SadHeader");
            EntityRelations.Item_Container = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ContainerDataRow.ItemIDEntityColumn}, false, "Item_Container");
            EntityRelations.Item_DeclarationItemAiStatement = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarationItemAiStatementDataRow.ItemIDEntityColumn}, false, "Item_DeclarationItemAiStatement");
            EntityRelations.Item_ItemDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDocumentDataRow.ItemIDEntityColumn}, false, "Item_ItemDocument");
            EntityRelations.Item_ItemFecFailure = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemFecFailureDataRow.ItemIDEntityColumn}, false, "Item_ItemFecFailure");
            EntityRelations.Item_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.ItemIDEntityColumn}, false, "Item_ItemParty");
            EntityRelations.Item_Package = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PackageDataRow.ItemIDEntityColumn}, false, "Item_Package");
            EntityRelations.Item_PreviousDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PreviousDocumentDataRow.ItemIDEntityColumn}, false, "Item_PreviousDocument");
            EntityRelations.Item_Taxline = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ItemIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineDataRow.ItemIDEntityColumn}, false, "Item_Taxline");
            EntityRelations.ItemResponse_ItemAmendmentTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseDataRow.ItemResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.ItemResponseIDEntityColumn}, false, "ItemResponse_ItemAmendmentTaxlineResponse");
            EntityRelations.ItemResponse_ItemResponseAmendmentResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseDataRow.ItemResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseAmendmentResponseDataRow.ItemResponseIDEntityColumn}, false, "ItemResponse_ItemResponseAmendmentResponse");
            EntityRelations.ItemResponse_ItemResponseTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseDataRow.ItemResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseTaxlineResponseDataRow.ItemResponseIDEntityColumn}, false, "ItemResponse_ItemResponseTaxlineResponse");
            EntityRelations.MethodOfPayment_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        MethodOfPaymentDataRow.MethodOfPaymentIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.MethodOfPaymentIDEntityColumn}, false, "MethodOfPayment_Item");
            // For SadHeader the target is TransportMethodOfPaymentID, while the Item relation
            // above ends at MethodOfPaymentID.
            EntityRelations.MethodOfPayment_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        MethodOfPaymentDataRow.MethodOfPaymentIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.TransportMethodOfPaymentIDEntityColumn}, false, "MethodOfPayment_SadHeader");
            // The left array holds OfflineImportDataRow.WarehouseSiteID and the right holds
            // WarehouseSiteDataRow.SiteID, so the key column is on the right here.
            // WarehouseSite_OfflineImport below uses the same two columns with the arrays swapped.
            EntityRelations.OfflineImport_WarehouseSite = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        OfflineImportDataRow.WarehouseSiteIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        WarehouseSiteDataRow.SiteIDEntityColumn}, false, "OfflineImport_WarehouseSite");
            EntityRelations.OriginCountry_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.OriginCountryIDEntityColumn}, false, "OriginCountry_Item");
            EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.OtherChargesDeductionsCurrencyIDEntityColumn}, false, "OtherChargesDeductionsCurrency_ValueBuildup");
            EntityRelations.PackageKind_Package = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PackageKindDataRow.PackageKindIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PackageDataRow.KindIDEntityColumn}, false, "PackageKind_Package");
            EntityRelations.Party_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.PartyIDEntityColumn}, false, "Party_ItemParty");
            EntityRelations.Party_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.PartyIDEntityColumn}, false, "Party_SadHeaderParty");
            EntityRelations.PartyType_ConsigneeParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyTypeDataRow.PartyTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ConsigneePartyDataRow.PartyTypeIDEntityColumn}, false, "PartyType_ConsigneeParty");
            EntityRelations.PartyType_ConsignorParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyTypeDataRow.PartyTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ConsignorPartyDataRow.PartyTypeIDEntityColumn}, false, "PartyType_ConsignorParty");
            EntityRelations.PartyType_DeclarantParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyTypeDataRow.PartyTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclarantPartyDataRow.PartyTypeIDEntityColumn}, false, "PartyType_DeclarantParty");
            EntityRelations.PartyType_QuasalixSupervisingOfficeParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyTypeDataRow.PartyTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        QuasalixSupervisingOfficePartyDataRow.PartyTypeIDEntityColumn}, false, "PartyType_QuasalixSupervisingOfficeParty");
            EntityRelations.PartyType_Party = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyTypeDataRow.PartyTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PartyDataRow.PartyTypeIDEntityColumn}, false, "PartyType_Party");
            EntityRelations.PartyType_PremisesParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PartyTypeDataRow.PartyTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PremisesPartyDataRow.PartyTypeIDEntityColumn}, false, "PartyType_PremisesParty");
            EntityRelations.PreferenceCode_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PreferenceCodeDataRow.PreferenceCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.PreferenceCodeIDEntityColumn}, false, "PreferenceCode_Item");
            EntityRelations.PreferenceCode_MeasurePreferenceCorrelation = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PreferenceCodeDataRow.PreferenceCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        MeasurePreferenceCorrelationDataRow.PreferenceCodeIDEntityColumn}, false, "PreferenceCode_MeasurePreferenceCorrelation");
            EntityRelations.PremisesParty_ItemParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PremisesPartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemPartyDataRow.PartyIDEntityColumn}, false, "PremisesParty_ItemParty");
            EntityRelations.PremisesParty_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PremisesPartyDataRow.PartyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.PartyIDEntityColumn}, false, "PremisesParty_SadHeaderParty");
            EntityRelations.PreviousDocumentClass_PreviousDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PreviousDocumentClassDataRow.PreviousDocumentClassIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PreviousDocumentDataRow.ClassIDEntityColumn}, false, "PreviousDocumentClass_PreviousDocument");
            EntityRelations.PreviousDocumentType_PreviousDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        PreviousDocumentTypeDataRow.PreviousDocumentTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        PreviousDocumentDataRow.TypeIDEntityColumn}, false, "PreviousDocumentType_PreviousDocument");
            EntityRelations.ReportType_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ReportTypeDataRow.ReportTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.ReportTypeIDEntityColumn}, false, "ReportType_SadAcceptanceResponse");
            EntityRelations.Representation_CrmDeclarationDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        RepresentationDataRow.RepresentationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.RepresentationIDEntityColumn}, false, "Representation_CrmDeclarationDefault");
            EntityRelations.Representation_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        RepresentationDataRow.RepresentationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.DeclarantRepresentationIDEntityColumn}, false, "Representation_SadHeader");
            // The right column is ResponseTypeEntityColumn, with no ID in the name.
            EntityRelations.ResponseType_SadResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ResponseTypeDataRow.ResponseTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadResponseDataRow.ResponseTypeEntityColumn}, false, "ResponseType_SadResponse");
            EntityRelations.SadAcceptanceResponse_AccountingRejection = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.SadAcceptanceResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AccountingRejectionDataRow.SadAcceptanceResponseIDEntityColumn}, false, "SadAcceptanceResponse_AccountingRejection");
            EntityRelations.SadAcceptanceResponse_ItemResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.SadAcceptanceResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseDataRow.SadAcceptanceResponseIDEntityColumn}, false, "SadAcceptanceResponse_ItemResponse");
            EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.SadAcceptanceResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseAmendmentResponseDataRow.SadAcceptanceResponseIDEntityColumn}, false, "SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse");
            EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.SadAcceptanceResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseTaxlineResponseDataRow.SadAcceptanceResponseIDEntityColumn}, false, "SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse");
            // The right column is spelled SadheaderIDEntityColumn with a lower-case h, unlike the
            // SadHeaderID columns of the other SadHeader_ targets.
            EntityRelations.SadHeader_AcceptanceSummary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AcceptanceSummaryDataRow.SadheaderIDEntityColumn}, false, "SadHeader_AcceptanceSummary");
            EntityRelations.SadHeader_Amendment = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AmendmentDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_Amendment");
            EntityRelations.SadHeader_DeclaredWarehouseSite = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclaredWarehouseSiteDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_DeclaredWarehouseSite");
            // The left array holds SadHeader's GoodsLocationID and the right holds GoodsLocation's
            // own key column, the reverse of the pattern the other SadHeader_ entries follow.
            EntityRelations.SadHeader_GoodsLocation = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.GoodsLocationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        GoodsLocationDataRow.GoodsLocationIDEntityColumn}, false, "SadHeader_GoodsLocation");
            EntityRelations.SadHeader_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_Item");
            EntityRelations.SadHeader_Itinerary = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItineraryDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_Itinerary");
            EntityRelations.SadHeader_SadHeaderAiStatement = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderAiStatementDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_SadHeaderAiStatement");
            EntityRelations.SadHeader_SadHeaderDocument = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDocumentDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_SadHeaderDocument");
            EntityRelations.SadHeader_SadHeaderFecFailure = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderFecFailureDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_SadHeaderFecFailure");
            EntityRelations.SadHeader_SadHeaderParty = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderPartyDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_SadHeaderParty");
            EntityRelations.SadHeader_SadResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadResponseDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_SadResponse");
            EntityRelations.SadHeader_Seal = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SealDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_Seal");
            EntityRelations.SadHeader_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SadHeaderIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.SadHeaderIDEntityColumn}, false, "SadHeader_ValueBuildup");
            EntityRelations.SadResponse_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadResponseDataRow.SadResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.SadResponseIDEntityColumn}, false, "SadResponse_SadAcceptanceResponse");
            EntityRelations.SadResponse_SadErrorResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SadResponseDataRow.SadResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadErrorResponseDataRow.SadResponseIDEntityColumn}, false, "SadResponse_SadErrorResponse");
            EntityRelations.SecondDanPrefix_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        DanPrefixDataRow.DanPrefixIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.SecondDefermentPrefixIDEntityColumn}, false, "SecondDanPrefix_SadHeader");
            // The right column is SadAcceptanceResponse.GoodsLocationID, which this relation ties
            // to a Shed row. SadHeader's GoodsLocationShedID in the next relation fills the same
            // role on the header.
            EntityRelations.Shed_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ShedDataRow.ShedIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.GoodsLocationIDEntityColumn}, false, "Shed_SadAcceptanceResponse");
            EntityRelations.Shed_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ShedDataRow.ShedIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.GoodsLocationShedIDEntityColumn}, false, "Shed_SadHeader");
            EntityRelations.StatusOfExportEntry_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        StatusOfExportEntryDataRow.StatusOfExportEntryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.StatusOfExportEntryIDEntityColumn}, false, "StatusOfExportEntry_SadAcceptanceResponse");
            EntityRelations.SubDivision_AllowedSubDivision = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SubDivisionDataRow.SubDivisionIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        AllowedSubDivisionDataRow.SubDivisionIDEntityColumn}, false, "SubDivision_AllowedSubDivision");
            EntityRelations.SubDivision_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SubDivisionDataRow.SubDivisionIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.TypeSubDivisionsIDEntityColumn}, false, "SubDivision_SadHeader");
            // The left column is TaxLineResponseID with a capital L, and the right column is
            // TaxlineResponseID; the two names differ only in that letter.
            EntityRelations.TaxlineResponse_ItemResponseTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxlineResponseDataRow.TaxLineResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemResponseTaxlineResponseDataRow.TaxlineResponseIDEntityColumn}, false, "TaxlineResponse_ItemResponseTaxlineResponse");
            EntityRelations.TaxlineResponse_SadAcceptanceResponseTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxlineResponseDataRow.TaxLineResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseTaxlineResponseDataRow.TaxlineResponseIDEntityColumn}, false, "TaxlineResponse_SadAcceptanceResponseTaxlineResponse");
            EntityRelations.TaxOverrideCode_ItemAmendmentTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxOverrideCodeDataRow.TaxOverrideCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.CurrentTaxOverrideCodeIDEntityColumn}, false, "TaxOverrideCode_ItemAmendmentTaxlineResponse");
            // The _1 entry ends at PreviousTaxOverrideCodeID; the unsuffixed one above ends at
            // CurrentTaxOverrideCodeID.
            EntityRelations.TaxOverrideCode_ItemAmendmentTaxlineResponse_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxOverrideCodeDataRow.TaxOverrideCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.PreviousTaxOverrideCodeIDEntityColumn}, false, "TaxOverrideCode_ItemAmendmentTaxlineResponse_1");
            EntityRelations.TaxOverrideCode_Taxline = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxOverrideCodeDataRow.TaxOverrideCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineDataRow.OverrideCodeIDEntityColumn}, false, "TaxOverrideCode_Taxline");
            EntityRelations.TaxOverrideCode_TaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxOverrideCodeDataRow.TaxOverrideCodeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineResponseDataRow.TaxOverrideIDEntityColumn}, false, "TaxOverrideCode_TaxlineResponse");
            EntityRelations.TaxPaymentMethod_ExcludedMethodOfPayment = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxPaymentMethodDataRow.TaxPaymentMethodIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ExcludedMethodOfPaymentDataRow.TaxPaymentMethodIDEntityColumn}, false, "TaxPaymentMethod_ExcludedMethodOfPayment");
            // Here the unsuffixed entry ends at PreviousMethodOfPaymentID, and the _1 entry below
            // ends at CurrentMethodOfPaymentID.
            EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxPaymentMethodDataRow.TaxPaymentMethodIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.PreviousMethodOfPaymentIDEntityColumn}, false, "TaxPaymentMethod_ItemAmendmentTaxlineResponse");
            EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxPaymentMethodDataRow.TaxPaymentMethodIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.CurrentMethodOfPaymentIDEntityColumn}, false, "TaxPaymentMethod_ItemAmendmentTaxlineResponse_1");
            EntityRelations.TaxPaymentMethod_Taxline = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxPaymentMethodDataRow.TaxPaymentMethodIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineDataRow.PaymentMethodIDEntityColumn}, false, "TaxPaymentMethod_Taxline");
            EntityRelations.TaxPaymentMethod_TaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxPaymentMethodDataRow.TaxPaymentMethodIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineResponseDataRow.TaxPaymentMethodIDEntityColumn}, false, "TaxPaymentMethod_TaxlineResponse");
            EntityRelations.TaxRate_ItemAmendmentTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxRateDataRow.TaxRateIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.CurrentTaxRateIDEntityColumn}, false, "TaxRate_ItemAmendmentTaxlineResponse");
            // Matches the TaxOverrideCode pattern rather than the TaxPaymentMethod one: _1 ends at
            // PreviousTaxRateID.
            EntityRelations.TaxRate_ItemAmendmentTaxlineResponse_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxRateDataRow.TaxRateIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.PreviousTaxRateIDEntityColumn}, false, "TaxRate_ItemAmendmentTaxlineResponse_1");
            EntityRelations.TaxRate_MeasurePreferenceCorrelation = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxRateDataRow.TaxRateIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        MeasurePreferenceCorrelationDataRow.TaxRateIDEntityColumn}, false, "TaxRate_MeasurePreferenceCorrelation");
            EntityRelations.TaxRate_Taxline = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxRateDataRow.TaxRateIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineDataRow.RateIDEntityColumn}, false, "TaxRate_Taxline");
            EntityRelations.TaxRate_TaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxRateDataRow.TaxRateIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineResponseDataRow.TaxRateIDEntityColumn}, false, "TaxRate_TaxlineResponse");
            EntityRelations.TaxType_ItemAmendmentTaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxTypeDataRow.TaxTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.CurrentTaxTypeIDEntityColumn}, false, "TaxType_ItemAmendmentTaxlineResponse");
            // Like TaxRate, _1 ends at PreviousTaxTypeID.
            EntityRelations.TaxType_ItemAmendmentTaxlineResponse_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxTypeDataRow.TaxTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemAmendmentTaxlineResponseDataRow.PreviousTaxTypeIDEntityColumn}, false, "TaxType_ItemAmendmentTaxlineResponse_1");
            EntityRelations.TaxType_Taxline = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxTypeDataRow.TaxTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineDataRow.TypeIDEntityColumn}, false, "TaxType_Taxline");
            EntityRelations.TaxType_TaxlineResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        TaxTypeDataRow.TaxTypeIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        TaxlineResponseDataRow.TaxTypeIDEntityColumn}, false, "TaxType_TaxlineResponse");
            EntityRelations.TransportCountry_SadHeader = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CountryDataRow.CountryIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadHeaderDataRow.TransportCountryIDEntityColumn}, false, "TransportCountry_SadHeader");
            EntityRelations.UnLocation_Badge = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        UnLocationDataRow.UnLocationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        BadgeDataRow.UnLocationIDEntityColumn}, false, "UnLocation_Badge");
            EntityRelations.UnLocation_Shed = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        UnLocationDataRow.UnLocationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ShedDataRow.UnLocationIDEntityColumn}, false, "UnLocation_Shed");
            // The right column is ValueBuildupDataRow.ForeignAirportID, so a ValueBuildup row
            // refers to an UnLocation row through a column with a role name.
            EntityRelations.UnLocation_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        UnLocationDataRow.UnLocationIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.ForeignAirportIDEntityColumn}, false, "UnLocation_ValueBuildup");
            EntityRelations.ValuationAdjustment_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ValuationAdjustmentDataRow.ValuationAdjustmentIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ValuationAdjustmentIDEntityColumn}, false, "ValuationAdjustment_Item");
            EntityRelations.ValuationMethod_Item = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        ValuationMethodDataRow.ValuationMethodIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ItemDataRow.ValuationMethodIDEntityColumn}, false, "ValuationMethod_Item");
            EntityRelations.VatValueAdjustmentCurrency_ValueBuildup = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CurrencyDataRow.CurrencyIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        ValueBuildupDataRow.VatValueAdjustmentCurrencyIDEntityColumn}, false, "VatValueAdjustmentCurrency_ValueBuildup");
            EntityRelations.WarehouseSite_DeclaredWarehouseSite = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        WarehouseSiteDataRow.SiteIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        DeclaredWarehouseSiteDataRow.WarehouseSiteIDEntityColumn}, false, "WarehouseSite_DeclaredWarehouseSite");
            // The left array holds WarehouseSiteDataRow.SiteID and the right holds
            // OfflineImportDataRow.WarehouseSiteID, the same columns as
            // OfflineImport_WarehouseSite with the arrays swapped, registered under a separate
            // name.
            EntityRelations.WarehouseSite_OfflineImport = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        WarehouseSiteDataRow.SiteIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        OfflineImportDataRow.WarehouseSiteIDEntityColumn}, false, "WarehouseSite_OfflineImport");
            EntityRelations.WarehousingResponse_SadAcceptanceResponse = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        WarehousingResponseDataRow.WarehousingResponseIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        SadAcceptanceResponseDataRow.WarehousingResponseIDEntityColumn}, false, "WarehousingResponse_SadAcceptanceResponse");
            // The unsuffixed entry ends at DefaultInventoryLinkedOceanSubDivisionID, and the _1
            // entry below ends at DefaultNonInventoryLinkedSubDivisionID.
            EntityRelations.SubDivision_CrmDeclarationDefault = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SubDivisionDataRow.SubDivisionIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.DefaultInventoryLinkedOceanSubDivisionIDEntityColumn}, false, "SubDivision_CrmDeclarationDefault");
            EntityRelations.SubDivision_CrmDeclarationDefault_1 = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        SubDivisionDataRow.SubDivisionIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.DefaultNonInventoryLinkedSubDivisionIDEntityColumn}, false, "SubDivision_CrmDeclarationDefault_1");
            // Last assignment. Since no step reads another EntityRelations field, a new relation
            // can be appended here or placed anywhere else in the constructor with the same
            // effect.
            EntityRelations.CrmDeclarationDefault_CrmDeclarationDefaultBranchReference = new FensaFen.Persistence.EntityRelation(new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultDataRow.CrmDeclarationDefaultIDEntityColumn}, new FensaFen.Persistence.EntityColumn[] {
                        CrmDeclarationDefaultBranchReferenceDataRow.CrmDeclarationDefaultIDEntityColumn}, false, "CrmDeclarationDefault_CrmDeclarationDefaultBranchReference");
        }
        
        /// <summary>
        /// The empty body is enough to do its job: calling any static method runs the static
        /// constructor first if it has not yet run. After the first call returns, every field is
        /// set; if initialization failed, the call throws TypeInitializationException. Later calls
        /// do nothing.
        /// </summary>
        public static void Initialize() {
        }
    }
}
