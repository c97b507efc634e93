namespace CYRETIX.Sequoia.Common.Resources
{
    public static class ClientResources
    {
        public static string GetString(string name)
        {
            return Client.ResourceManager.GetString(name);
        }

        public static readonly string PropertyXHasValueYWhichDoesNotMatchRegularExpressionZ = Client.PropertyXHasValueYWhichDoesNotMatchRegularExpressionZ;
        public static readonly string ArgumentXHasValueYWhichDoesNotMatchRegularExpressionZ = Client.ArgumentXHasValueYWhichDoesNotMatchRegularExpressionZ;
        public static readonly string Send = Client.Send;
        public static readonly string Lock = Client.Lock;
        public static readonly string Unlock = Client.Unlock;
        public static readonly string UnableToDeleteRecord = Client.UnableToDeleteRecord;
        public static readonly string Edit = Client.Edit;
        public static readonly string Air = Client.Air;
        public static readonly string AirCarrier = Client.AirCarrier;
        public static readonly string AirCarriers = Client.AirCarriers;
        public static readonly string AirModule = Client.AirModule;
        public static readonly string ARemovalAlreadyExistsForThisInventoryRecord = Client.ARemovalAlreadyExistsForThisInventoryRecord;
        public static readonly string AreYouSureYouWishToDeleteTheSelectedConsignment = Client.AreYouSureYouWishToDeleteTheSelectedConsignment;
        public static readonly string CYRETIXHelpDesk = Client.CYRETIXHelpDesk;
        public static readonly string BookFreightOnFlight = Client.BookFreightOnFlight;
        public static readonly string Ccsuk = Client.Ccsuk;
        public static readonly string CcsukInventory = Client.CcsukInventory;
        public static readonly string CcsukMenuCaption = Client.CcsukMenuCaption;
        public static readonly string CcsukModule = Client.CcsukModule;
        public static readonly string CheckFlightAvailability = Client.CheckFlightAvailability;
        public static readonly string Countries = Client.Countries;
        public static readonly string CreateFallbackConsignment = Client.CreateFallbackConsignment;
        public static readonly string CreatePreArrival = Client.CreatePreArrival;
        public static readonly string Currencies = Client.Currencies;
        public static readonly string Delete = Client.Delete;
        public static readonly string DeleteFallbackConsignment = Client.DeleteFallbackConsignment;
        public static readonly string DeletePreArrival = Client.DeletePreArrival;
        public static readonly string Error = Client.Error;
        public static readonly string EuCustomsOffice = Client.EuCustomsOffice;
        public static readonly string EuCustomsOffices = Client.EuCustomsOffices;
        public static readonly string HideMasterConsignments = Client.HideMasterConsignments;
        public static readonly string HouseConsignments = Client.HouseConsignments;
        public static readonly string InterAirportRemoval = Client.InterAirportRemoval;
        public static readonly string InterAirportRemovalRequest = Client.InterAirportRemovalRequest;
        public static readonly string InterAirportRemovalRequestDescription = Client.InterAirportRemovalRequestDescription;
        public static readonly string InvalidDeclarationTypeForARemoval = Client.InvalidDeclarationTypeForARemoval;
        public static readonly string InventoryConsignmentSummaryTitle = Client.InventoryConsignmentSummaryTitle;
        public static readonly string MasterConsignment = Client.MasterConsignment;
        public static readonly string MasterSuffix = Client.MasterSuffix;
        public static readonly string MaximumNumberOfSplitsreached = Client.MaximumNumberOfSplitsreached;
        public static readonly string Ncts = Client.Ncts;
        public static readonly string NctsModule = Client.NctsModule;
        public static readonly string No = Client.No;
        public static readonly string Ocean = Client.Ocean;
        public static readonly string OceanCarrier = Client.OceanCarrier;
        public static readonly string OceanCarriers = Client.OceanCarriers;
        public static readonly string OceanModule = Client.OceanModule;
        public static readonly string PleaseContactTheCYRETIXHelpDesk = Client.PleaseContactTheCYRETIXHelpDesk;
        public static readonly string PreArrivalBasicConsignment = Client.PreArrivalBasicConsignment;
        public static readonly string PreArrivalConsolidation = Client.PreArrivalConsolidation;
        public static readonly string PreArrivalDescription = Client.PreArrivalDescription;
        public static readonly string PreArrivalHouseBillDescription = Client.PreArrivalHouseBillDescription;
        public static readonly string PreArrivalHouseBillTitle = Client.PreArrivalHouseBillTitle;
        public static readonly string PreArrivalRootEntityTitle = Client.PreArrivalRootEntityTitle;
        public static readonly string PreArrivalTitle = Client.PreArrivalTitle;
        public static readonly string Preview = Client.Preview;
        public static readonly string Print = Client.Print;
        public static readonly string QueryAirline = Client.QueryAirline;
        public static readonly string QueryAirlineOrShed = Client.QueryAirlineOrShed;
        public static readonly string QueryCcsuk = Client.QueryCcsuk;
        public static readonly string QueryCcsukDatabase = Client.QueryCcsukDatabase;
        public static readonly string QueryCentralDatabase = Client.QueryCentralDatabase;
        public static readonly string RenominateConsignment = Client.RenominateConsignment;
        public static readonly string RequestFreightStatusNotification = Client.RequestFreightStatusNotification;
        public static readonly string RetransmitFsn = Client.RetransmitFsn;
        public static readonly string SendRemoval = Client.SendRemoval + System.Environment.NewLine + Client.WouldYouLikeToDoSoNow;
        public static readonly string Split = Client.Split;
        public static readonly string StandingDataMenuCaption = Client.StandingDataMenuCaption;
        public static readonly string TheFileOrganisationsXmlIsMissingOrInvalid = Client.TheFileOrganisationsXmlIsMissingOrInvalid;
        public static readonly string ThereWasAProblemRetrievingTheDataWithTheCriteriaDefinedForThisFolder = Client.ThereWasAProblemRetrievingTheDataWithTheCriteriaDefinedForThisFolder;
        public static readonly string TranshipmentRemovalRequest = Client.TranshipmentRemovalRequest;
        public static readonly string TranshipmentRemovalRequestDescription = Client.TranshipmentRemovalRequestDescription;
        public static readonly string TransShipmentRemoval = Client.TransShipmentRemoval;
        public static readonly string TryCheckingThePropertiesAndIfTheProblemPersists = Client.TryCheckingThePropertiesAndIfTheProblemPersists;
        public static readonly string UnableToShowTheList = Client.UnableToShowTheList;
        public static readonly string Yes = Client.Yes;
        public static readonly string CustomsStatusUpdatedText = Client.Updated;
        public static readonly string CustomsStatusUpdatedNoStatusText = Client.UpdatedNoStatus;
        public static readonly string Erts = Client.Erts;
        public static readonly string ErtsModule = Client.ErtsModule;
        public static readonly string ErtsMenuCaption = Client.ErtsMenuCaption;
        public static readonly string New = Client.New;
        public static readonly string Open = Client.Open;
        public static readonly string Receive = Client.Receive;
        public static readonly string Deliver = Client.Deliver;
        public static readonly string Tasks = Client.Tasks;
        public static readonly string ErtsInventoryListLabel = Client.ErtsInventoryListLabel;
        public static readonly string BasicConsignment = Client.BasicConsignment;
        public static readonly string ConsolidationMaster = Client.ConsolidationMaster;
        public static readonly string HouseConsignment = Client.HouseConsignment;
        public static readonly string UfoConsignment = Client.UfoConsignment;
        public static readonly string InterShedRemoval = Client.InterShedRemoval;
        public static readonly string CustomsClearance = Client.CustomsClearance;
        /// <devdoc>
        /// Looks up a localized string similar to Access is denied.&lt;br&gt;
        /// </devdoc>
        public static readonly string AccessIsDenied = Client.AccessIsDenied;

        /// <devdoc>
        /// Looks up a localized string similar to You do not have permission to perform the requested operation..
        /// </devdoc>
        public static readonly string LoggedInUserLacksPermissions = Client.LoggedInUserLacksPermissions;

        /// <devdoc>
        /// Looks up a localized string similar to Please contact the System Administrator for assistance..
        /// </devdoc>
        public static readonly string PleaseContactSystemAdminForAssistance = Client.PleaseContactSystemAdminForAssistance;

        /// <devdoc>
        /// Looks up a localized string similar to The current login role does not having permission to perform the requested operation..
        /// </devdoc>
        public static readonly string LoggedInRoleLacksPermissions = Client.LoggedInRoleLacksPermissions;

        /// <devdoc>
        /// Looks up a localized string similar to Function &apos;{0}&apos; is not recognized..
        /// </devdoc>
        public static readonly string FunctionNotRecognised = Client.FunctionNotRecognised;

        /// <devdoc>
        /// Looks up a localized string similar to This function is not available..
        /// </devdoc>
        public static readonly string FunctionNotAvailable = Client.FunctionNotAvailable;

        /// <devdoc>
        /// Looks up a localized string similar to {0} requires a valid IConditionContext.
        /// </devdoc>
        public static readonly string IConditionContextExpected = Client.IConditionContextExpected;

        public static readonly string CcsukErtsConsignment = Client.CcsukErtsConsignment;

        public static readonly string CcsukErtsConsignmentDescription = Client.CcsukErtsConsignmentDescription;

        public static readonly string RoleSpecificConditionContextExpected = Client.RoleSpecificConditionContextExpected;

        public static readonly string ThisRecordIsNotNominatedToYou = Client.ThisRecordIsNotNominatedToYou;

        public static readonly string ThisOperationIsNotValidForThisEntity = Client.ThisOperationIsNotValidForThisEntity;
        
        public static readonly string InterAirportRemovalTransshipmentRemoval = Client.InterAirportRemovalTransshipmentRemoval;
        
        public static readonly string ARemovalIsNotAllowed = Client.ARemovalIsNotAllowed;
        public static readonly string ConsignmentNotFoundToSplit = Client.ConsignmentNotFoundToSplit;
        public static readonly string NotPossibleToSplitConsignment = Client.NotPossibleToSplitConsignment;
        public static readonly string UnableToSplit = Client.UnableToSplit;
        public static readonly string CanNotSplitConsignment = Client.CanNotSplitConsignment;

        public static readonly string ErtsConsolidation = Client.ErtsConsolidation;

        public static readonly string ErtsConsolidationDescription = Client.ErtsConsolidationDescription;

        public static readonly string UnableToSplitThisRecord = Client.UnableToSplitTheCurrentRecord;
        public static readonly string Add = Client.Add;
        public static readonly string ErtsSplitConsignmentMaintenance = Client.ErtsSplitConsignmentMaintenance;
        public static readonly string ErtsSplitConsignmentMaintenanceDescription = Client.ErtsSplitConsignmentMaintenanceDescription;
        public static readonly string ErtsHouseRecordCanNotBeDeletedDueToItBeingSplit = Client.ErtsHouseRecordCanNotBeDeletedDueToItBeingSplit;
        public static readonly string ErtsRecordCanNotBeDeletedDueToCustomsStatusOfSubordinate = Client.ErtsRecordCanNotBeDeletedDueToCustomsStatusOfSubordinate;
        public static readonly string ErtsRecordCanNotBeDeletedDueToCustomsStatus = Client.ErtsRecordCanNotBeDeletedDueToCustomsStatus;
        public static readonly string ErtsBasicRecordCanNotBeDeletedDueToItBeingSplit = Client.ErtsBasicRecordCanNotBeDeletedDueToItBeingSplit;
        public static readonly string ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplit = Client.ErtsMasterRecordCanNotbeDeletedDueToHouseBeingSplit;
        public static readonly string UnableToDisplayXEditorAsErtsConsignmentYHasBeenOrphaned = Client.UnableToDisplayXEditorAsErtsConsignmentYHasBeenOrphaned;
        public static readonly string ErtsConsignmentEditFailed = Client.ErtsConsignmentEditFailed;

        public static readonly string NoMatchingConsignmentCategoryFound = Client.NoMatchingConsignmentCategoryFound;

        public static readonly string AddSplit = Client.AddSplit;
        public static readonly string DeleteSplit = Client.DeleteSplit;
        public static readonly string AddHouse = Client.AddHouse;
        public static readonly string DeleteHouse = Client.DeleteHouse;

        public static readonly string CannotAddSubordinateRecordToThisConsignment = Client.CannotAddSubordinateRecordToThisConsignment;
        public static readonly string CannotRemoveSubordinateRecordFromThisConsignment = Client.CannotRemoveSubordinateRecordFromThisConsignment;

        public static readonly string ArrivePreArrivalConsignment = Client.ArrivePreArrivalConsignment;
        public static readonly string ArrivePreArrivalConsignmentToday = Client.ArrivePreArrivalConsignmentToday;
        public static readonly string CcsukErtsBasicPreArrivalConsignment = Client.CcsukErtsBasicPreArrivalConsignment;
        public static readonly string CcsukErtsBasicPreArrivalConsignmentDescription = Client.CcsukErtsBasicPreArrivalConsignmentDescription;
        public static readonly string ErtsPreArrivalConsolidation = Client.ErtsPreArrivalConsolidation;
        public static readonly string ErtsPreArrivalConsolidationDescription = Client.ErtsPreArrivalConsolidationDescription;
        public static readonly string ArriveErtsConsignmentNotPreArrival = Client.ArriveErtsConsignmentNotPreArrival;
        public static readonly string CanNotArrivePreArrival = Client.CanNotArrivePreArrival;
        public static readonly string CanNotArriveHouseRecordInIsolation = Client.CanNotArriveHouseRecordInIsolation;
        public static readonly string UnableToArriveHawbInIsolationShouldSuperiorBeArrived = Client.UnableToArriveHawbInIsolationShouldSuperiorBeArrived;
        public static readonly string UnableToArriveThisRecord = Client.UnableToArriveThisRecord;

        public static readonly string ConsignmentStatusProhibitsAdditionOfHouse = Client.ConsignmentStatusProhibitsAdditionOfHouse;

        public static readonly string Ok = Client.Ok;
        public static readonly string Cancel = Client.Cancel;
        public static readonly string RecordIsNotASplit = Client.RecordIsNotASplit;
        public static readonly string NoSplitsToDelete = Client.NoSplitsToDelete;
        public static readonly string UnableToDeleteAllSplits = Client.UnableToDeleteAllSplits;
        public static readonly string ErtsInventorySplitDeletion = Client.ErtsInventorySplitDeletion;
        public static readonly string AreYouSureYouWantToDeleteThisSplitRecord = Client.AreYouSureYouWantToDeleteThisSplitRecord;
        public static readonly string DoYouWantToDeleteThisSplitOrAllSplits = Client.DoYouWantToDeleteThisSplitOrAllSplits;
        public static readonly string ThisSplitRecordCanNotBeDeleted = Client.ThisSplitRecordCanNotBeDeleted;
        public static readonly string ThisSplitRecordCanNotBeDeletedDueToStatusOfOtherSplitRecords = Client.ThisSplitRecordCanNotBeDeletedDueToStatusOfOtherSplitRecords;
        public static readonly string ThisRecordIsNotASplit = Client.ThisSplitRecordCanNotBeDeleted;
        public static readonly string AreYouSureYouWantToChangeThisConsignmentToAConsolidationMaster = Client.AreYouSureYouWantToChangeThisConsignmentToAConsolidationMaster;
        public static readonly string ConvertToConsolidationMaster = Client.ConvertToConsolidationMaster;
        public static readonly string AreYouSureYouWantToChangeThisConsignmentToABasicConsignment = Client.AreYouSureYouWantToChangeThisConsignmentToABasicConsignment;
        public static readonly string ConvertToBasicConsignment = Client.ConvertToBasicConsignment;
        public static readonly string ThisConsignmentStillHasHouseBillsAttachedToIt = Client.ThisConsignmentStillHasHouseBillsAttachedToIt;
        public static readonly string PleaseSpecifyAValidLocation = Client.PleaseSpecifyAValidLocation;
        public static readonly string DeleteSplitBasic = Client.DeleteSplitBasic;
        public static readonly string DeleteSplitHouse = Client.DeleteSplitHouse;
        public static readonly string DeleteCurrent = Client.DeleteCurrent;
        public static readonly string DeleteAll = Client.DeleteAll;
        public static readonly string PrintAllRecords = Client.PrintAllRecords;
        public static readonly string PrintCurrentRecord = Client.PrintCurrentRecord;

        public static readonly string InvalidDateFormat = Client.InvalidDateFormat;
        public static readonly string NoAddressAvailable = Client.NoAddressAvailable;

        public static readonly string ValidationRuleThrowAnException = Client.ValidationRuleThrowAnException;

        /// <summary>
        /// Copy of Item.
        /// </summary>
        public static readonly string Item = Client.Item;


        /// <summary>
        /// Copy of Document Code:
        /// </summary>
        public static readonly string DocumentCodeLabel = Client.DocumentCodeLabel;

        /// <summary>
        /// Copy of Code:
        /// </summary>
        public static readonly string AiStatementCodeLabel = Client.AiStatementCodeLabel;

        public static readonly string PackageKindValidationLabel = Client.PackageKindValidationLabel;
        public static readonly string TaxlineTypeValidationLabel = Client.TaxlineTypeValidationLabel;
        public static readonly string ContainerNumberValidationLabel = Client.ContainerNumberValidationLabel;

        public static readonly string PreviousDocumentNumberValidationLabel = Client.PreviousDocumentValidationLabel;

        public static readonly string SaveAs = Client.SaveAs;
        public static readonly string Import = Client.Import;
        public static readonly string Export = Client.Export;

        public static readonly string InvalidAccountShortCodePrompt = Client.InvalidAccountShortCodePrompt;

        /// <summary>
        /// The account short code you have entered already exists. Please enter a different account short code.
        /// </summary>
        public static readonly string InvalidAccountShortCode = Client.InvalidAccountShortCode;

        public static readonly string ThisXCannotBeSavedBecause = Client.ThisXCannotBeSavedBecause;

        public static readonly string ButtonCaptionAdd = Client.ButtonCaptionAdd;

        public static readonly string ButtonCaptionCancel = Client.ButtonCaptionCancel;

        public static readonly string ButtonCaptionDelete = Client.ButtonCaptionDelete;

        public static readonly string ButtonCaptionOk = Client.ButtonCaptionOk;

        public static readonly string ValidationError = Client.ValidationError;

        public static readonly string ValidationPleaseAddressIssues = Client.ValidationPleaseAddressIssues;

        public static readonly string CustomsStatusAt = Client.CustomsStatusAt;

        public static readonly string DeclarationPromptToUnlock = Client.DeclarationPromptToUnlock;

        public static readonly string DoYouWishToGiveAReasonForDeletion = Client.DoYouWishToGiveAReasonForDeletion;

        public static readonly string UnableToSendThisRecord = Client.UnableToSendThisRecord;

        public static readonly string RecordWithThisAirWaybillAlreadyExistsForThisShed = Client.RecordWithThisAirWaybillAlreadyExistsForThisShed;
        public static readonly string And = Client.And;

        public static readonly string HeaderLevel = Client.HeaderLevel;

        public static readonly string ItemLevel = Client.ItemLevel;

        public static readonly string SaveFailed = Client.SaveFailed;

        public static readonly string QueryForMoreInformationMessage = Client.QueryForMoreInformationMessage;

        /// <summary>
        /// Copy of CRM.
        /// </summary>
        public static readonly string Crm = Client.Crm;

        public static readonly string CrmModule = Client.CrmModule;

        /// <summary>
        /// Copy of New Client.
        /// </summary>
        public static readonly string CrmNewClient = Client.NewClient;

        /// <summary>
        /// Copy of Search.
        /// </summary>
        public static readonly string Search = Client.Search;

        /// <summary>
        /// Copy of Disable.
        /// </summary>
        public static readonly string Disable = Client.Disable;

        /// <summary>
        /// Copy of Enable.
        /// </summary>
        public static readonly string Enable = Client.Enable;

        public static readonly string ClientList = Client.ClientList;
        public static readonly string ClientDetails = Client.ClientDetails;

        public static readonly string AddressLabelList = Client.AddressLabelList;
        public static readonly string CurrentAddressLabel = Client.CurrentAddressLabel;
        public static readonly string CrmMenuCaption = Client.CrmMenuCaption;

        public static readonly string resAirWaybill = Client.resAirWaybill;

        public static readonly string resInvoice = Client.resInvoice;

        public static readonly string resWarehouse = Client.resWarehouse;

        public static readonly string resConsignee = Client.resConsignee;

        public static readonly string resShipper = Client.resShipper;

        public static readonly string resCollection = Client.resCollection;

        public static readonly string resDelivery = Client.resDelivery;

        public static readonly string resCustomer = Client.resCustomer;

        public static readonly string resImportAccount = Client.resImportAccount;

        public static readonly string resExportAccount = Client.resExportAccount;
        public static readonly string resUnknownType = Client.resUnknownType;

        public static readonly string CrmListLabel = Client.CrmListLabel;

        public static readonly string AddressNotAssociatedToThisAccount = Client.AddressNotAssociatedToThisAccount;
        public static readonly string ContactNotAssociatedToThisAccount = Client.ContactNotAssociatedToThisAccount;

        public static readonly string AccountMustHaveAnAddress = Client.AccountMustHaveAnAddress;

        public static readonly string CreateAccountFailedAsUnableToDetermineTheSite = Client.CreateAccountFailedAsUnableToDetermineTheSite;

        public static readonly string AccountSummary = Client.AccountSummary;

        public static readonly string AccountActive = Client.AccountActive;

        public static readonly string AccountInactive = Client.AccountInactive;

        public static readonly string AccountIsCustomer = Client.AccountIsCustomerString;

        public static readonly string AccountIsSupplier = Client.AccountIsSupplierString;

        public static readonly string AccountIsProspect = Client.AccountIsProspectString;

        public static readonly string Account = Client.Account;

        public static readonly string AccountDetails = Client.AccountDetails;

        public static readonly string AccountJobCosting = Client.AccountJobCosting;

        public static readonly string AccountAddresses = Client.AccountAddresses;

        public static readonly string AccountContacts = Client.AccountContacts;

        public static readonly string AccountDeclarations = Client.AccountDeclarations;

        public static readonly string AccountDeclarationGvs = Client.AccountDeclarationGvs;

        public static readonly string AccountDeclarationLicences = Client.AccountDeclarationLicences;

        public static readonly string AccountDeclarationLcoSchemes = Client.AccountDeclarationLcoSchemes;

        public static readonly string AccountDeclarationWareHouses = Client.AccountDeclarationWareHouses;

        public static readonly string AccountDeclarationAssociatedTurns = Client.AccountDeclarationAssociatedTurns;

        public static readonly string AccountDeclarationProducts = Client.AccountDeclarationProducts;

        public static readonly string AccountDeclarationTemplates = Client.AccountDeclarationTemplates;

        public static readonly string AccountNotes = Client.AccountNotes;

        public static readonly string PrimaryContactDetails = Client.PrimaryContactDetails;

        public static readonly string ContactDetails = Client.ContactDetails;

        public static readonly string PrimaryAddress = Client.PrimaryAddress;

        public static readonly string Address = Client.Address;

        public static readonly string SetAsPrimary = Client.SetAsPrimary;

        public static readonly string CrmDetailTitle = Client.CrmDetailTitle;
        public static readonly string AreYouSureYouWantToSetThisContactAsThePrimaryContact = Client.AreYouSureYouWantToSetThisContactAsThePrimaryContact;
        public static readonly string SetContactAsPrimary = Client.SetContactAsPrimary;
        public static readonly string ThisContactIsAlreadyThePrimaryContact = Client.ThisContactIsAlreadyThePrimaryContact;
        public static readonly string AreYouSureYouWantToSetThisAddressAsThePrimaryAddress = Client.AreYouSureYouWantToSetThisAddressAsThePrimaryAddress;
        public static readonly string SetAddressAsPrimary = Client.SetAddressAsPrimary;
        public static readonly string ThisAddressIsAlreadyThePrimaryAddress = Client.ThisAddressIsAlreadyThePrimaryAddress;

        public static readonly string CrmNewAccountTitle = Client.CrmNewAccountTitle;
        public static readonly string AreYouSureYouWantToDeleteTheseContacts = Client.AreYouSureYouWantToDeleteTheseContacts;
        public static readonly string AreYouSureYouWantToDeleteThisContact = Client.AreYouSureYouWantToDeleteThisContact;
        public static readonly string DeleteContact = Client.DeleteContact;
        public static readonly string AreYouSureYouWantToDeleteThisAddress = Client.AreYouSureYouWantToDeleteThisAddress;
        public static readonly string AreYouSureYouWantToDeleteTheseAddresses  = Client.AreYouSureYouWantToDeleteTheseAddresses;
        public static readonly string DeleteCrmAccountAddress = Client.DeleteCrmAccountAddress;

        public static readonly string YouNeedToAssignAPrimaryContactForThisAccount = Client.YouNeedToAssignAPrimaryContactForThisAccount;
        public static readonly string YouNeedToAssignAPrimaryAddressForThisAccount = Client.YouNeedToAssignAPrimaryAddressForThisAccount; 
        public static readonly string UnableDeleteAccountDeactivateInstead = Client.UnableDeleteAccountDeactivateInstead; 
        public static readonly string DeleteAccount = Client.DeleteAccount;
        public static readonly string ConfirmDeleteAccount = Client.ConfirmDeleteAccount;

        public static readonly string AreYouSureYouWantToDisableAccount = Client.AreYouSureYouWantToDisableAccount;
        public static readonly string DisableAccount = Client.DisableAccount;
        public static readonly string AreYouSureYouWantToEnableAccount = Client.AreYouSureYouWantToEnableAccount;
        public static readonly string EnableAccount = Client.EnableAccount;

        public static readonly string UnableToDeleteAccount = Client.UnableToDeleteAccount;
        public static readonly string AddressDetails = Client.AddressDetails;
        public static readonly string YouHaveMadeSomeChangesDoYouWantToSaveThem =  Client.YouHaveMadeSomeChanges;
        public static readonly string AccountAlreadyDisabled = Client.AccountAlreadyDisabled;
        public static readonly string AccountAlreadyEnabled = Client.AccountAlreadyEnabled;
        public static readonly string NoContactDetailsAvailable = Client.NoContactDetailsAvailable;

        public static readonly string TelephoneFormatter = Client.TelephoneFormatter;
        public static readonly string JobTitleFormatter = Client.JobTitleFormatter;
        public static readonly string ContactName = Client.ContactName;

        public static readonly string CannotAmendAnInactiveAccount = Client.CannotAmendAnInactiveAccount;
        public static readonly string MissingCrmDocumentCodeMessage = Client.MissingCrmDocumentCodeMessage;

        public static readonly string Declaration = Client.Declaration;

        public static readonly string DeclarationModule = Client.DeclarationModule;

        public static readonly string Declarations = Client.Declarations;

        public static readonly string DeclarationImportSAD = Client.DeclarationImportSAD;

        public static readonly string DeclarationListLabel = Client.DeclarationListLabel;
        public static readonly string NoValidSubDivisionsFoundUnableToCreateDeclaration = Client.NoValidSubDivisionsFoundUnableToCreateDeclaration;
        public static readonly string ExpectedAValidDeclarationTypeToCreateANewDeclaration = Client.ExpectedAValidDeclarationTypeToCreateANewDeclaration;

        public static readonly string DeclarationTabHeader = Client.DeclarationTabHeader;

        public static readonly string DeclarationProducedDocumentsGridTitle = Client.DeclarationProducedDocumentsGridTitle;

        public static readonly string DeclarationAdditionalInformationGridTitle = Client.DeclarationAdditionalInformationGridTitle;

        public static readonly string AreYouSureYouWantToDeleteThisAIStatementRecord = Client.AreYouSureYouWantToDeleteThisAIStatementRecord;

        public static readonly string AreYouSureYouWantToDeleteThisDocumentRecord = Client.AreYouSureYouWantToDeleteThisDocumentRecord;

        public static readonly string DeleteAIStatement = Client.DeleteAIStatement;

        public static readonly string DeleteDocument = Client.DeleteDocument;

        public static readonly string YouHaveExceededTheMaximumNumberOfAIStatements = Client.YouHaveExceededTheMaximumNumberOfAIStatements;

        public static readonly string YouHaveExceededTheMaximumNumberOfDocuments = Client.YouHaveExceededTheMaximumNumberOfDocuments;

        public static readonly string Box30DefaultCountryCodeDisplayValue = Client.Box30DefaultCountryCodeDisplayValue;
        public static readonly string InvalidTinNumber = Client.InvalidTinNumber;

        public static readonly string DeclarationImportIFW = Client.DeclarationImportIFW;

        public static readonly string DeclarationImportISD = Client.DeclarationImportISD;
        
        public static readonly string Containers = Client.ContainersLabel;

        public static readonly string DeclarationImportISW = Client.DeclarationImportISW;

        public static readonly string DeclarationImportFSD = Client.DeclarationImportFSD;

        public static readonly string DeclarationImportICR = Client.DeclarationImportIcr;

        public static readonly string DeclarationItemHeader = Client.DeclarationItemHeader;

        public static readonly string YouHaveExceededTheMaximumNumberOfContainers = Client.YouHaveExceededTheMaximumNumberOfContainers;

        public static readonly string AreYouSureYouWantToDeleteThisContainerRecord = Client.AreYouSureYouWantToDeleteThisContainerRecord;

        public static readonly string DeleteContainer = Client.DeleteContainer;

        public static readonly string PackagesLabel = Client.PackagesLabel;

        public static readonly string YouHaveExceededTheMaximumNumberOfPackages = Client.YouHaveExceededTheMaximumNumberOfPackages;

        public static readonly string AreYouSureYouWantToDeleteThisPackageRecord = Client.AreYouSureYouWantToDeleteThisPackageRecord;

        public static readonly string DeletePackage = Client.DeletePackage;

        public static readonly string PreviousDocumentsLabel = Client.PreviousDocumentsLabel;

        public static readonly string YouHaveExceededTheMaximumNumberOfPreviousDocuments = Client.YouHaveExceededTheMaximumNumberOfPreviousDocuments;

        public static readonly string AreYouSureYouWantToDeleteThisPreviousDocumentRecord = Client.AreYouSureYouWantToDeleteThisPreviousDocumentRecord;

        public static readonly string DeletePreviousDocument = Client.DeletePreviousDocument;

        public static readonly string DeclarationImportSFD = Client.DeclarationImportSFD;

        public static readonly string TaxlinesLabel = Client.TaxlinesLabel;

        public static readonly string YouHaveExceededTheMaximumNumberOfTaxlines = Client.YouHaveExceededTheMaximumNumberOfTaxlines;

        public static readonly string AreYouSureYouWantToDeleteThisTaxlineRecord = Client.AreYouSureYouWantToDeleteThisTaxlineRecord;

        public static readonly string DeleteTaxline = Client.DeleteTaxline;

        public static readonly string DeclarationItemsLabel = Client.DeclarationItemsLabel;

        public static readonly string DeclarationExportEFD = Client.DeclarationExportEfd;

        public static readonly string DeclarationExportESD = Client.DeclarationExportEsd;

        public static readonly string DeclarationExportESP = Client.DeclarationExportEsp;

        public static readonly string DeclarationExportELP = Client.DeclarationExportElp;

        public static readonly string DeclarationExportECR = Client.DeclarationExportEcr;

        public static readonly string AreYouSureYouWantToDeleteThisItem = Client.AreYouSureYouWantToDeleteThisItem;

        public static readonly string DeleteDeclarationItem = Client.DeleteDeclarationItem;

        public static readonly string YouHaveExceededTheMaximumNumberOfItems = Client.YouHaveExceededTheMaximumNumberOfItems;

        public static readonly string UnableToNavigateToItem = Client.UnableToNavigateToItem;

        /// <summary>
        /// Copy of Unable to Navigate to Item.
        /// </summary>
        public static readonly string DeclarationItemNavigationError = Client.DeclarationItemNavigationError;


        public static readonly string SealsLabel = Client.SealsLabel;

        public static readonly string DeclarationItemOfItems = Client.DeclarationItemOfItems;
        public static readonly string YouHaveExceededTheMaximumNumberOfSeals = Client.YouHaveExceededTheMaximumNumberOfSeals;

        public static readonly string AreYouSureYouWantToDeleteThisSealRecord = Client.AreYouSureYouWantToDeleteThisSealRecord;

        public static readonly string DeleteSeal = Client.DeleteSeal;

        public static readonly string DeclarationInvoiceCurrencyLabelCaption = Client.DeclarationInvoiceCurrencyLabelCaption;

        public static readonly string ItineraryLabel = Client.ItineraryLabel;

        public static readonly string YouHaveExceededTheMaximumNumberOfItineraries = Client.YouHaveExceededTheMaximumNumberOfItineraries;

        public static readonly string AreYouSureYouWantToDeleteThisItineraryRecord = Client.AreYouSureYouWantToDeleteThisItineraryRecord;

        public static readonly string DeleteItinerary = Client.DeleteItinerary;

        public static readonly string CanNotDeleteDeclarationDirectly = Client.CanNotDeleteDeclarationDirectly;

        /// <summary>
        /// Copy of Delete &lt;User-Declaration Type&gt;.
        /// </summary>
        public static readonly string DeleteDeclarationTitle = Client.DeleteDeclarationTitle;

        /// <summary>
        /// Copy of Are you sure you want to delete the selected &lt;User-Declaration-Reference&gt;?.
        /// </summary>
        public static readonly string PromptDeleteDeclaration = Client.PromptDeleteDeclaration;

        /// <summary>
        /// Copy of Currently the selected &lt;User-Declaration Type&gt; cannot be deleted because it is either undeletable or already deleted..
        /// </summary>
        public static readonly string CannotDeleteDeclarationDueToState = Client.CannotDeleteDeclarationDueToState;

        /// <summary>
        /// Copy of Currently you cannot delete the selected declaration because it is either undeletable or already deleted..
        /// </summary>
        public static readonly string CannotDeleteDeclaration = Client.CannotDeleteDeclaration;

        public static readonly string CreateDeclaration = Client.CreateDeclaration; 

        public static readonly string CreateDeclarationPleaseSelectTemplate = Client.CreateDeclarationPleaseSelectTemplate;

        public static readonly string CreateDeclarationPleaseSelectDeclaration = Client.CreateDeclarationPleaseSelectDeclaration;

        public static readonly string DeclarationUkChiefGroup = Client.DeclarationUkChiefGroup;

        public static readonly string CopyDeclaration = Client.CopyDeclaration;

        public static readonly string CopyItem = Client.CopyItem;

        public static readonly string LockedRecord = Client.LockedRecord;

        public static readonly string NoAccessLockedRecord = Client.NoAccessLockedRecord;

        public static readonly string ReasonForAmendment = Client.ReasonForAmendment;

        public static readonly string ReasonForAmendmentDesciption = Client.ReasonForAmendmentDescription;

        public static readonly string ReasonForDeletion = Client.ReasonForDeletion;

        public static readonly string ReasonForDeletionDescription = Client.ReasonForDeletionDescription;

        public static readonly string ThereAreIssuesWithThisDeclarationDoYouWantToContinue = Client.ThereAreIssuesWithThisDeclarationDoYouWantToContinue;

        public static readonly string YouNeedToProvideAReasonBeforeContinuing = Client.YouNeedToProvideAReasonBeforeContinuing;

        /// <summary>
        /// Copy of Errors.
        /// </summary>
        public static readonly string DeclarationErrorsButtonCaption = Client.DeclarationErrorsButtonCaption;

        /// <summary>
        /// Copy of Data for this declaration fails to satisfy the required conditions for successful transmission. All issues are detailed below..
        /// </summary>
        public static readonly string DeclarationErrorsDialogErrorBody = Client.DeclarationErrorsDialogErrorBody;

        /// <summary>
        /// Copy of It is not necessary to view errors, because no issues were found for this declaration..
        /// </summary>
        public static readonly string DeclarationErrorsDialogNoErrorBody = Client.DeclarationErrorsDialogNoErrorBody;

        /// <summary>
        /// Copy of Declaration Errors.
        /// </summary>
        public static readonly string DeclarationErrorsDialogCaption = Client.DeclarationErrorsDialogCaption;

        public static readonly string AddFromParty = Client.AddFromParty;

        /// <summary>
        /// Copy of _FEC_.
        /// </summary>
        public static readonly string DeclarationFecButtonCaption = Client.DeclarationFecButtonCaption;

        public static readonly string NoXAreStoredAgainstAnyDeclarationParty = Client.NoXAreStoredAgainstAnyDeclarationParty;

        public static readonly string ProducedDocuments = Client.ProducedDocuments;

        public static readonly string AiStatements = Client.AiStatements;

        public static readonly string OpenOrCreateDeclaration = Client.OpenOrCreateDeclaration;

        public static readonly string CannotCreateDeclarationAsNoAgentInventoryRecord = Client.CannotCreateDeclarationAsNoAgentInventoryRecord;

        public static readonly string CreateTemplatePleaseSelectTemplate = Client.CreateTemplatePleaseSelectTemplate;

        public static readonly string CreateTemplate = Client.CreateTemplate;

        public static readonly string TemplateItemLabel = Client.TemplateItemLabel;

        public static readonly string ResDeclarationTypeIfd = Client.ResDeclarationTypeIfd;

        public static readonly string ResDeclarationTypeSfd = Client.ResDeclarationTypeSfd;

        public static readonly string ResDeclarationTypeIfw = Client.ResDeclarationTypeIfw;

        public static readonly string ResDeclarationTypeIsd = Client.ResDeclarationTypeIsd;

        public static readonly string ResDeclarationTypeIsw = Client.ResDeclarationTypeIsw;

        public static readonly string ResDeclarationTypeIcr = Client.ResDeclarationTypeIcr;

        public static readonly string ResDeclarationTypeEfd = Client.ResDeclarationTypeEfd;

        public static readonly string ResDeclarationTypeElp = Client.ResDeclarationTypeElp;

        public static readonly string ResDeclarationTypeEsp = Client.ResDeclarationTypeEsp;

        public static readonly string ResDeclarationTypeEsd = Client.ResDeclarationTypeEsd;

        public static readonly string ResDeclarationTypeEcr = Client.ResDeclarationTypeEcr;

        public static readonly string ResDeclarationTypeIar = Client.ResDeclarationTypeIar;

        public static readonly string ResDeclarationTypeTsr = Client.ResDeclarationTypeTsr;

        public static readonly string DialogCurrencyDescription = Client.DialogCurrencyDescription;

        public static readonly string DialogDiscountCurrencyTitle = Client.DialogDiscountCurrencyTitle;

        public static readonly string DialogFreightChargeCurrencyTitle = Client.DialogFreightChargeCurrencyTitle;

        public static readonly string DialogInsuranceCurrencyTitle = Client.DialogInsuranceCurrencyTitle;

        public static readonly string DialogOtherChargesCurrencyTitle = Client.DialogOtherChargesCurrencyTitle;

        public static readonly string DialogVatAdjustmentCurrencyTitle = Client.DialogVatAdjustmentCurrencyTitle;

        public static readonly string DialogDispatchCountryTitle = Client.DialogDispatchCountryTitle;

        public static readonly string DialogCountryDescription = Client.DialogCountryDescription;

        public static readonly string DialogTransportCountry = Client.DialogTransportCountry;

        public static readonly string DialogInvoiceTotalCurrency = Client.DialogInvoiceTotalCurrency;

        public static readonly string DialogAirportOfLoadingTitle = Client.DialogAirportOfLoadingTitle;

        public static readonly string DialogAirportOfLoadingDescription = Client.DialogAirportOfLoadingDescription;

        public static readonly string DialogOriginCountryTitle = Client.DialogOriginCountryTitle;

        public static readonly string DialogPreferenceCodeTitle = Client.DialogPreferenceCodeTitle;

        public static readonly string DialogPreferenceCodeDescription = Client.DialogPreferenceCodeDescription;

        public static readonly string DialogPackageKindTitle = Client.DialogPackageKindTitle;

        public static readonly string DialogPackageKindDescription = Client.DialogPackageKindDescription;
        
        public static readonly string DialogDestinationCountry = Client.DialogDestinationCountry;
        
        public static readonly string DialogAiStatementCodeTitle = Client.DialogAiStatementCodeTitle;
        
        public static readonly string DialogAiStatementCodeDescription = Client.DialogAiStatementCodeDescription;
        
        public static readonly string DialogTaxTypeTitle = Client.DialogTaxTypeTitle;
        
        public static readonly string DialogTaxTypeDescription = Client.DialogTaxTypeDescription;
        
        public static readonly string DialogTaxRateTitle = Client.DialogTaxRateTitle;
        
        public static readonly string DialogTaxRateDescription = Client.DialogTaxRateDescription;
        
        public static readonly string DialogTaxOverrideCodeTitle = Client.DialogTaxOverrideCodeTitle;
        
        public static readonly string DialogTaxOverrideCodeDescription = Client.DialogTaxOverrideCodeDescription;
        
        public static readonly string DialogTaxMethodOfPaymentTitle = Client.DialogTaxMethodOfPaymentTitle;
        
        public static readonly string DialogTaxMethodOfPaymentDescription = Client.DialogTaxMethodOfPaymentDescription;
        
        public static readonly string DialogConsignorCountryTitle = Client.DialogConsignorCountryTitle;
        
        public static readonly string DialogConsigneeCountryTitle = Client.DialogConsigneeCountryTitle;
        
        public static readonly string DialogDeclarantCountryTitle = Client.DialogDeclarantCountryTitle;
        
        public static readonly string DialogDocumentCodeTitle = Client.DialogDocumentCodeTitle;
        
        public static readonly string DialogDocumentCodeDescription = Client.DialogDocumentCodeDescription;
        
        public static readonly string DialogDocumentStatusTitle = Client.DialogDocumentStatusTitle;
        
        public static readonly string DialogDocumentStatusDescription = Client.DialogDocumentStatusDescription;
        
        public static readonly string DialogPreviousDocumentTypeTitle = Client.DialogPreviousDocumentTypeTitle;
        
        public static readonly string DialogPreviousDocumentTypeDescription = Client.DialogPreviousDocumentTypeDescription;

        public static readonly string DialogPremisesCountryTitle = Client.DialogPremisesCountryTitle;
        
        public static readonly string DialogSupervisingOfficeCountryTitle = Client.DialogSupervisingOfficeCountryTitle;
        
        public static readonly string DialogGoodsLocationPortTitle = Client.DialogGoodsLocationPortTitle;
        
        public static readonly string DialogPortDescription = Client.DialogPortDescription;

        public static readonly string ValidationControllerRequiresForm = Client.ValidationControllerRequiresForm;

        public static readonly string DialogItineraryCountryTitle = Client.DialogItineraryCountryTitle; 
        
        public static readonly string AccountLookupDialogTitle = Client.AccountLookupDialogTitle;

        public static readonly string AccountLookupDialogDescription = Client.AccountLookupDialogDescription;

        public static readonly string DialogCustomsOfficeOfExitTitle = Client.DialogCustomsOfficeOfExitTitle;

        public static readonly string DialogCustomsOfficeOfExitDescription = Client.DialogCustomsOfficeOfExitDescription;
        
        public static readonly string DialogSupervisingOfficeTitle = Client.DialogSupervisingOfficeTitle;
        
        public static readonly string DialogSupervisingOfficeDescription = Client.DialogSupervisingOfficeDescription;

        public static readonly string DialogAirportOfOriginTitle = Client.DialogAirportOfOriginTitle;

        public static readonly string DialogAirportOfOriginDescription = Client.DialogAirportOfOriginDescription;

        public static readonly string DialogAirportOfDestinationTitle = Client.DialogAirportOfDestinationTitle;

        public static readonly string DialogAirportOfDestinationDescription = Client.DialogAirportOfDestinationDescription;
        
        public static readonly string DialogPremisesTitle = Client.DialogPremisesTitle;

        public static readonly string DialogPremisesDescription = Client.DialogPremisesDescription;

        public static readonly string WarehousePremises = Client.WarehousePremisesListViewTitle;

        public static readonly string WarehousePremisesSupervisingOfficePartialAddress = Client.WarehousePremisesSupervisingOfficePartialAddress;
                
        public static readonly string WarehousePremisesWarehousePartialAddress = Client.WarehousePremisesWarehousePartialAddress;

        public static readonly string DialogShedTitle = Client.DialogShedTitle;

        public static readonly string DialogShedDescription = Client.DialogShedDescription;
        public static readonly string AirCarrierCodeIsMandatory = Client.AirCarrierCodeIsMandatory;
        public static readonly string AirCarrierNameIsMandatory = Client.AirCarrierNameIsMandatory;
        public static readonly string AirCarrierCodeAlreadyInUse = Client.AirCarrierCodeAlreadyInUse;
        public static readonly string AirCarrierIcaoCodeIsMandatory = Client.AirCarrierIcaoCodeIsMandatory;
        public static readonly string CountryNameIsMandatory = Client.CountryNameIsMandatory;
        public static readonly string CountryIsoCodeIsMandatory = Client.CountryIsoCodeIsMandatory;
        public static readonly string CountryIsoCodeAlreadyInUse = Client.CountryIsoCodeAlreadyInUse;

        public static readonly string Country = Client.Country;

        /// <summary>
        /// Copy of Declaration Templates.
        /// </summary>
        public static readonly string TemplateEditorTitle = Client.TemplateEditorTitle;

        public static readonly string DeclarationTemplateListLabel = Client.DeclarationTemplateListLabel;

        public static readonly string CreateDeclarationFromTemplate = Client.CreateDeclarationFromTemplate;

        /// <summary>
        /// Copy of New.
        /// </summary>
        public static readonly string TemplateNew = Client.TemplateNew;

        public static readonly string AccountTemplates = Client.AccountTemplates;

        public static readonly string CopyToTemplate = Client.CopyToTemplate;

        public static readonly string CopyItemsToTemplate = Client.CopyItemsToTemplate;

        /// <summary>
        /// Copy of Declaration Template.
        /// </summary>
        public static readonly string TemplateIfdMenuCaption = Client.TemplateIfdMenuCaption;

        public static readonly string TemplateSfdMenuCaption = Client.TemplateSfdMenuCaption;

        public static readonly string TemplateIsdMenuCaption = Client.TemplateIsdMenuCaption;

        public static readonly string TemplateIswMenuCaption = Client.TemplateIswMenuCaption;

        public static readonly string TemplateIfwMenuCaption = Client.TemplateIfwMenuCaption;

        public static readonly string TemplateEfdMenuCaption = Client.TemplateEfdMenuCaption;

        public static readonly string TemplateElpMenuCaption = Client.TemplateElpMenuCaption;

        public static readonly string TemplateEspMenuCaption = Client.TemplateEspMenuCaption;

        public static readonly string TemplateEsdMenuCaption = Client.TemplateEsdMenuCaption;

        public static readonly string TemplateImportItemMenuCaption = Client.TemplateImportItemMenuCaption;

        public static readonly string TemplateExportItemMenuCaption = Client.TemplateExportItemMenuCaption;

        public static readonly string NewTemplate = Client.NewTemplate;

        public static readonly string CreateDeclarationFromItemTemplate = Client.CreateDeclarationFromItemTemplate;

        public static readonly string ImportDeclarationList = Client.ImportDeclarationList;

        public static readonly string ExportDeclarationList = Client.ExportDeclarationList;

        public static readonly string SaveItemTemplateDescription = Client.SaveItemTemplateDescription;

        public static readonly string SaveFullTemplateDescription = Client.SaveFullTemplateDescription;

        public static readonly string PromptDeleteTemplate = Client.PromptDeleteTemplate;

        public static readonly string DeleteTemplateTitle = Client.DeleteTemplateTitle;

        public static readonly string AddItemsFromTemplateDialogTitle = Client.AddItemsFromTemplateDialogTitle;

        public static readonly string AddItemsFormTemplateDialogDescription = Client.AddItemsFormTemplateDialogDescription;

        public static readonly string CustomsProcedureCodeAbbreviated = Client.CustomsProcedureCodeAbbreviated;

        public static readonly string CommodityCode = Client.CommodityCode;

        public static readonly string Description = Client.Description;

        public static readonly string StatisticalValueAbbreviated = Client.StatisticalValueAbbreviated;

        /// <summary>
        /// Copy of Item Price.
        /// </summary>
        public static readonly string ItemPrice = Client.ItemPrice;

        public static readonly string OriginCountryAbbreviated = Client.OriginCountryAbbreviated;

        public static readonly string PreferenceCodeAbbreviated = Client.PreferenceCodeAbbreviated;

        public static readonly string ATemplateWithThisNameAlreadyExists = Client.ATemplateWithThisNameAlreadyExists;

        public static readonly string DuplicateTemplateName = Client.DuplicateTemplateName;

        public static readonly string CreateNewDeclarationFrom = Client.CreateNewDeclarationFrom;

        public static readonly string TemplateAmendText = Client.TemplateAmendText;

        public static readonly string TemplateDeleteText = Client.TemplateDeleteText;

        public static readonly string TemplateSelectRecord = Client.TemplateSelectRecord;

        public static readonly string TemplatePromptToSelectRecordPriorToAction = Client.TemplatePromptToSelectRecordPriorToAction;

        /// <summary>
        /// Copy of Template.
        /// </summary>
        public static readonly string Template = Client.Template;

        public static readonly string ATemplateCannotBeCreatedForThisDeclaration = Client.ATemplateCannotBeCreatedForThisDeclaration;

        /// <summary>
        /// Copy of Add Items from Template.
        /// </summary>
        public static readonly string AddItemsFromTemplate = Client.AddItemsFromTemplate;

        /// <summary>
        /// Copy of You must select a template.
        /// </summary>
        public static readonly string MissingTemplateName = Client.MissingTemplateName;

        public static readonly string TemplateNameIsRequired = Client.TemplateNameIsRequired;

        public static readonly string CustomsTariffCopyrightNotice = Client.CustomsTariffCopyrightNotice;

        public static readonly string CommodityNotes = Client.CommodityNotes;

        public static readonly string SpecificProvisions = Client.SpecificProvisions;

        public static readonly string UnitsOfQuantity = Client.UnitsOfQuantity;

        public static readonly string StandardDuty = Client.StandardDuty;

        public static readonly string VatRate = Client.VatRate;

        public static readonly string TariffBrowserChapterTitle = Client.TariffBrowserChapterTitle;

        public static readonly string CustomsTariffKeywordTitle = Client.CustomsTariffKeywordTitle;

        public static readonly string CustomsTariffIndexTitle = Client.CustomsTariffIndexTitle;

        public static readonly string CustomsTariffChapterTitle = Client.CustomsTariffChapterTitle;

        public static readonly string CustomsTariffBrowserTitle = Client.CustomsTariffBrowserTitle;

        public static readonly string CustomsTariffBrowserSelectRecordPrompt = Client.CustomsTariffBrowserSelectRecordPrompt;

        public static readonly string FootnotesCaption = Client.FootnotesCaption;

        public static readonly string ChapterNotesCaption = Client.ChapterNotesCaption;

        public static readonly string SectionNotesCaption = Client.SectionNotesCaption;

        public static readonly string CustomsTariffBrowserMenuItemTitle = Client.CustomsTariffBrowserMenuItemTitle;

        public static readonly string CustomsTariffLoadingTariffData = Client.CustomsTariffLoadingTariffData;

        /// <summary>
        /// Copy of No tariff data to display.
        /// </summary>
        public static readonly string CustomsTariffNoTariffDataToDisplay = Client.CustomsTariffNoTariffDataToDisplay;

        /// <summary>
        /// Copy of Unable to save the account since there is no primary address.
        /// </summary>
        public static readonly string AccountPrimaryAddressMandatory = Client.AccountPrimaryAddressMandatory;

        /// <summary>
        /// Copy of Unable to save the account since an account short code has not been specified.
        /// </summary>
        public static readonly string AccountShortCodeMandatory = Client.AccountShortCodeMandatory;

        /// <summary>
        /// Copy of Unable to save the account since an account name has not been specified.
        /// </summary>
        public static readonly string AccountNameMandatory = Client.AccountNameMandatory;

        /// <summary>
        /// Copy of Unable to save the contact since a last name has not been specified.
        /// </summary>
        public static readonly string ContactLastNameMandatory = Client.ContactLastNameMandatory;

        /// <summary>
        /// Copy of Address must have a description to be saved.
        /// </summary>
        public static readonly string AccountAddressDescriptionMandatoryMessage = Client.AccountAddressDescriptionMandatoryMessage;

        public static readonly string AccountAddressStreet1Mandatory = Client.AccountAddressStreet1Mandatory;

        public static readonly string AccountAddressCountryMandatoryMessage = Client.AccountAddressCountryMandatoryMessage;

        public static readonly string CrmAistatementNotAssociatedToThisAccount = Client.CrmAistatementNotAssociatedToThisAccount;

        public static readonly string CrmDocumentNotAssociatedToThisAccount = Client.CrmDocumentNotAssociatedToThisAccount;

        public static readonly string AccountAiStatements = Client.AccountAiStatements;

        public static readonly string AccountDocuments = Client.AccountDocuments;

        public static readonly string CrmSubordinatePromptToSelectRecordPriorToAction = Client.CrmSubordinatePromptToSelectRecordPriorToAction;

        public static readonly string CrmSubordinateSelectRecord = Client.CrmSubordinateSelectRecord;

        public static readonly string DeleteSubordinateRecordTitle = Client.DeleteSubordinateRecordTitle;

        public static readonly string PromptDeleteSubordinateRecord = Client.PromptDeleteSubordinateRecord;

        public static readonly string YouMustEnterACodeForThisAiStatement = Client.YouMustEnterACodeForThisAiStatement;

        /// <summary>
        /// Copy of AI Statement.
        /// </summary>
        public static readonly string AiStatement = Client.AiStatement;

        public static readonly string YouMustEnterACodeForThisDocument = Client.YouMustEnterACodeForThisDocument;

        /// <summary>
        /// Copy of Document.
        /// </summary>
        public static readonly string Document = Client.Document;

        public static readonly string ShortCodeAlreadyExists = Client.ShortCodeAlreadyExists;

        /// <summary>
        /// Copy of Record Deleted.
        /// </summary>
        public static readonly string RecordDeleted = Client.RecordDeleted;

        public static readonly string RecordHasBeenDeletedFromCcsuk = Client.RecordHasBeenDeletedFromCcsuk;

        public static readonly string AgentToRenominateToShouldBePopulated = Client.AgentToRenominateToShouldBePopulated;

        public static readonly string CustomsStatusPreventsRenomination = Client.CustomsStatusPreventsRenomination;

        /// <summary>
        /// Copy of Renominate Agent.
        /// </summary>
        public static readonly string DialogRenominateAgentTitle = Client.DialogRenominateAgentTitle;

        public static readonly string DialogRenominateAgentDescription = Client.DialogRenominateAgentDescription;

        public static readonly string ErtsOriginLookupDescription = Client.ErtsOriginLookupDescription;

        public static readonly string ErtsOriginLookupTitle = Client.ErtsOriginLookupTitle;

        public static readonly string ErtsDestinationLookupDescription = Client.ErtsDestinationLookupDescription;

        public static readonly string ErtsDestinationLookupTitle = Client.ErtsDestinationLookupTitle;

        public static readonly string ErtsCarrierLookupDescription = Client.ErtsCarrierLookupDescription;

        public static readonly string ErtsCarrierLookupTitle = Client.ErtsCarrierLookupTitle;

        public static readonly string ErtsNominatedAgentLookupDescription = Client.ErtsNominatedAgentLookupDescription;

        public static readonly string ErtsNominatedAgentLookupTitle = Client.ErtsNominatedAgentLookupTitle;

        public static readonly string ErtsValidationRuleNpxSplitsShouldEqualNpxHouse = Client.ErtsValidationRuleNpxSplitsShouldEqualNpxHouse;

        public static readonly string ErtsValidationRuleNpxSplitsShouldEqualNpxBasic = Client.ErtsValidationRuleNpxSplitsShouldEqualNpxBasic;

        public static readonly string CopyHawb = Client.CopyHawb;

        public static readonly string YouMayNotCopyThisRecordAsItIsASplit = Client.YouMayNotCopyThisRecordAsItIsASplit;

        public static readonly string CopyHouseAirWaybill = Client.CopyHouseAirWaybill;

        public static readonly string StandingDataAgentsMenuCaption = Client.StandingDataAgentsMenuCaption;

        public static readonly string StandingDataShedsMenuCaption = Client.StandingDataShedsMenuCaption;

        /// <summary>
        /// Copy of Agent.
        /// </summary>
        public static readonly string AgentEditorPrefix = Client.AgentEditorPrefix;

        /// <summary>
        /// Copy of Shed.
        /// </summary>
        public static readonly string ShedEditorPrefix = Client.ShedEditorPrefix;

        public static readonly string UnableToDeleteAgent = Client.UnableToDeleteAgent;

        public static readonly string UnableToDeleteShed = Client.UnableToDeleteShed;

        public static readonly string LookupAirportDescription = Client.LookupAirportDescription;

        public static readonly string LookupAirportTitle = Client.LookupAirportTitle;

        public static readonly string LookupCountryDescription = Client.LookupCountryDescription;

        public static readonly string LookupCountryTitle = Client.LookupCountryTitle;

        /// <summary>
        /// Copy of Consignee Name.
        /// </summary>
        public static readonly string DeclarationConsigneeName = Client.DeclarationConsigneeName;

        /// <summary>
        /// Copy of Consignor Name.
        /// </summary>
        public static readonly string DeclarationConsignorName = Client.DeclarationConsignorName;

        /// <summary>
        /// Copy of Number of Items.
        /// </summary>
        public static readonly string DeclarationNumberOfItems = Client.DeclarationNumberOfItems;

        public static readonly string DeclarationConsignorShortCode = Client.DeclarationConsignorShortCode;

        public static readonly string DeclarationConsigneeShortCode = Client.DeclarationConsigneeShortCode;

        public static readonly string DeclarationConsigneeAddress = Client.DeclarationConsigneeAddress;

        public static readonly string DeclarationConsignorAddress = Client.DeclarationConsignorAddress;

        /// <summary>
        /// Copy of Total Packages.
        /// </summary>
        public static readonly string DeclarationTotalPackages = Client.DeclarationTotalPackages;

        public static readonly string DeclarationTransportIdentification = Client.DeclarationTransportIdentification;

        public static readonly string DeclarationTraderReference = Client.DeclarationTraderReference;

        public static readonly string DeclarationGoodsLocationDisplay = Client.DeclarationGoodsLocationDisplay;

        public static readonly string DeclarationAcceptanceTime = Client.DeclarationAcceptanceTime;

        public static readonly string DeclarationCreatedOn = Client.DeclarationCreatedOn;

        public static readonly string DeclarationDeclarationUcr = Client.DeclarationDeclarationUcr;

        public static readonly string DeclarationDeclarationMcr = Client.DeclarationDeclarationMcr;

        public static readonly string AccountRelationshipCustomerMustBeSelected = Client.AccountRelationshipCustomerMustBeSelected;

        public static readonly string AccountRelationshipConsignorMustBeSelected = Client.AccountRelationshipConsignorMustBeSelected;

        public static readonly string AccountRelationshipConsigneeMustBeSelected = Client.AccountRelationshipConsigneeMustBeSelected;

        public static readonly string AccountRelationshipMustSelectRelationshipType = Client.AccountRelationshipMustSelectRelationshipType;

        public static readonly string AccountMustBePartyInRelationship = Client.AccountMustBePartyInRelationship;

        public static readonly string TextMessageRecipientMandatory = Client.TextMessageRecipientMandatory;

        public static readonly string TextMessageSenderMandatory = Client.TextMessageSenderMandatory;

        public static readonly string TextMessageActualMessageMandatory = Client.TextMessageActualMessageMandatory;
    }
}
