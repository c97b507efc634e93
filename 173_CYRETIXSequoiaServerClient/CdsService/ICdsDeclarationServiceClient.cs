using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Error;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    /// <summary>
    /// Interface to allow communication with the CDS declaration service
    /// </summary>
    public interface ICdsDeclarationServiceClient : IServiceClient
    {
        /// <summary>
        /// Gets the CDS declaration from the database using the provided declaration ID
        /// </summary>
        ICdsDeclaration GetDeclaration(IEntityIdentifier cdsDeclarationIdentifier);

        /// <summary>
        /// Takes a fully populated <see cref="ICdsDeclaration"/> and saves it to the database. Either creates a new record or amends an existing record
        /// </summary>
        /// <param name="cdsDeclarationToSave">The <see cref="ICdsDeclaration"/> to save</param>
        /// <returns>Error Message.</returns>
        CdsSaveDeclarationResultInformation SaveDeclaration(ICdsDeclaration cdsDeclarationToSave);

        /// <summary>
        /// Returns the available <see cref="ICdsDeclarationType"/>s based on the supplied <see cref="IDeclarationFlavourLookup"/>
        /// </summary>
        IList<ICdsDeclarationType> GetAvailableDeclarationTypes(IEntityIdentifier declarationFlavourIdentifier);

        /// <summary>
        /// Calculates and returns the information for a list of declarations matching the query</summary>
        /// <param name="query"></param>
        /// <returns></returns>
        IList<CdsDeclarationInformation> GetCdsDeclarationInformation(ISequoiaQuery query);

        /// <summary>
        /// Gets all Representations in the Database
        /// </summary>
        /// <returns><see cref="IList{CdsRepresentation}"/></returns>
        IList<ICdsRepresentation> GetRepresentations();

        /// <summary>
        /// Gets all CDS transport modes from the DB
        /// </summary>
        /// <returns></returns>
        IList<ICdsTransportMode> GetTransportModes();

        /// <summary>
        /// Gets all CDS transport types from the DB
        /// </summary>
        /// <returns></returns>
        IList<ICdsTransportType> GetTransportTypes();

        /// <summary>
        /// Gets the default CFSP warehouse
        /// </summary>
        /// <param name="accountIdentifier">The account to get</param>
        /// <returns></returns>
        ICdsCrmCfspWarehouseDefault GetCrmCfspWarehouseDefault(IEntityIdentifier accountIdentifier );

        /// <summary>
        /// Saves the CFSP warehouse
        /// </summary>
        /// <param name="dataToSave">Warehouse Data to Save</param>
        void SaveCrmCfspWarehouseDefault(ICdsCrmCfspWarehouseDefault dataToSave);

        /// <summary>
        /// Saves the CFSP warehouse
        /// </summary>
        /// <param name="dataToSave">Warehouse Data to Save</param>
        void SaveCrmDeclarationDefault(ICdsCrmDeclarationDefault dataToSave);

        /// <summary>
        /// Gets all DAN Prefixes
        /// </summary>
        /// <returns></returns>
        IList<ICdsDanPrefix> GetDefermentPrefixes();

        /// <summary>
        /// Gets the default declaration stuff
        /// </summary>
        /// <param name="accountIdentifier">The account to get</param>
        /// <returns></returns>
        ICdsCrmDeclarationDefault GetCrmDeclarationDefault(IEntityIdentifier accountIdentifier);

        /// <summary>
        /// Updates the current status of a given declaration
        /// </summary>
        /// <param name="declarationIdentifier"></param>
        /// <param name="lookup"></param>
        /// <param name="statusDateTime"></param>
        void UpdateCdsDeclarationStatus(IEntityIdentifier declarationIdentifier, ICdsDeclarationStatusLookup lookup, DateTime statusDateTime);

        /// <summary>
        /// Updates the Declaration Status for a Declaration using the LRN
        /// </summary>
        /// <param name="lrn">The LocalReferenceNumber of Declaration</param>
        /// <param name="lookup">The New Declaration Status</param>
        /// <param name="status"></param>
        void UpdateCdsDeclarationStatusByLrn(string lrn, ICdsDeclarationStatusLookup lookup, DateTime status);

        /// <summary>
        /// Gets the DeclarationIdentifier from the LocalReferenceNumber
        /// </summary>
        /// <param name="lrn"></param>
        /// <returns></returns>
        IEntityIdentifier GetDeclarationIdentifierFromLrn(string lrn);

        /// <summary>
        /// Gets the DeclarationIdentifier from the MRN
        /// </summary>
        /// <param name="mrn"></param>
        /// <returns></returns>
        IEntityIdentifier GetDeclarationIdentifierFromMovementReferenceNumber(string mrn);
        
        /// <summary>
        /// Gets all the available data elements for the given declaration type lookup
        /// </summary>
        /// <param name="declarationType">The declaration type to retrieve the available data elements for</param>
        /// <returns>A list of available <see cref="ICdsDeclarationDataElement"/></returns>
        IList<ICdsDeclarationDataElement> GetDeclarationDataElements(ICdsInternalDeclarationTypeLookup declarationType);

        /// <summary>
        /// Gets all the available valuation methods for a declaration
        /// </summary>
        /// <returns>A list of valuation methods</returns>
        IList<ICdsValuationMethod> GetValuationMethods();

        /// <summary>
        /// Gets all stored CDS declarations
        /// </summary>
        /// <returns>List of Declaration keys</returns>
        IList<Guid> GetAllCdsDeclarations();

        /// <summary>
        /// Gets the nature of a transaction
        /// </summary>
        /// <returns></returns>
        IList<ICdsNatureOfTransaction> GetNatureOfTransactions();

        /// <summary>
        /// Gets all the available goods location types that form part of the 'classical' system
        /// </summary>
        IList<ICdsGoodsLocationType> GetAvailableGoodsLocationTypes();

        /// <summary>
        /// Gets all the available goods locations qualifiers that form part of the 'classical' system
        /// </summary>
        IList<ICdsGoodsLocationQualifier> GetAvailableGoodsLocationQualifiers();

        /// <summary>
        /// Gets all the available goods locations
        /// </summary>
        /// <returns><see cref="IList"/> of <see cref="ICdsGoodsLocation"/></returns>
        IList<ICdsGoodsLocation> GetGoodsLocations();

        /// <summary>
        /// Returns a specific goods location by ID
        /// </summary>
        ICdsGoodsLocation GetGoodsLocation(IEntityIdentifier goodsLocationIdentifier);
        /// <summary>
        /// Takes a fully populated <see cref="ICdsGoodsLocation"/> and saves it to the database. Either creates a new record or amends an existing record
        /// </summary>
        /// <param name="goodsLocation">The <see cref="ICdsGoodsLocation"/> to save</param>
        void SaveGoodsLocation(ICdsGoodsLocation goodsLocation);

        /// <summary>
        /// Deletes a Goods Location
        /// </summary>
        /// <param name="goodsLocationIdentifier">Identifier of the Goods LOcation to Delete</param>
        /// <returns></returns>
        void DeleteGoodsLocation(IEntityIdentifier goodsLocationIdentifier);

        /// <summary>
        /// Given a current Declaration UCR returns the next part Ucr
        /// </summary>
        /// <param name="declarationUcr">Current Ucr</param>
        /// <returns>Next Part UCR</returns>
        string GetNextDeclarationUcrPartNumber(string declarationUcr);

        /// <summary>
        /// Gets all the available declaration regimes
        /// </summary>
        IList<ICdsDeclarationRegime> GetDeclarationRegimes();

        /// <summary>
        /// Returns a list of the optional Data Elements for a given declaration type
        /// </summary>
        /// <param name="regime"></param>
        /// <returns></returns>
        IList<ICdsDeclarationDataElement> GetOptionalDataElements(ICdsDeclarationRegime regime);


        /// <summary>
        /// Deletes a given CDS Declaration from Helios and notifies CDS
        /// </summary>
        /// <param name="declarationIdentifier">Declaration to delete</param>
        /// <param name="reasonForDeletion">The reason the declaration is deleted.</param>
        /// <param name="supersedingMovementReference">The movement reference of a declaration that will supersede the declaration being deleted.</param>
        void DeleteCdsDeclaration(IEntityIdentifier declarationIdentifier, string reasonForDeletion, string supersedingMovementReference);

        /// <summary>
        /// Gets the collection of available Special Circumstance types
        /// </summary>
        IList<ICdsSpecificCircumstanceType> GetSpecificCircumstanceTypes();

        /// <summary>
        /// Gets all the available TransportChangesMethodOfPayment
        /// </summary>
        IList<ICdsTransportChargesMethodOfPayment> GetTransportChargesMethodOfPayments();

        /// <summary>
        /// Wrapper method around the <see cref="ICdsMessageLogRepository"/> method
        /// </summary>
        /// <param name="localReferenceNumber">The Local Reference Number</param>
        /// <param name="messageRequest">The message</param>
        /// <param name="messageId">The ID of the Message</param>
        /// <param name="messageType">The Type of the Message</param>
        /// <param name="messageAction">The Type of Action the Message was for</param>
        /// <param name="submittedOn">When the Message was submitted</param>
        /// <param name="submittedBy">The user who submitted the message</param>
        void SaveCdsMessageLog(string localReferenceNumber, string messageRequest, int messageId, string messageType, string messageAction, DateTime submittedOn, string submittedBy, Guid? heliosMessageId);

        /// <summary>
        /// Wrapper method around the <see cref="ICdsMessageLogRepository"/> method
        /// </summary>
        /// <param name="localReferenceNumber">Optional parameter, which if assigned causes the retrieval of only messages with that LRN</param>
        /// <returns>Collection of messages</returns>
        IList<ICdsMessage> GetCdsMessages(string localReferenceNumber);

        /// <summary>
        /// Returns the raw received message for a given Helios Message ID
        /// </summary>
        /// <param name="heliosMessageId">The Helios Message ID (guid assigned by Helios)</param>
        /// <param name="localReferenceNumber">The Local Reference Number of the declaration</param>
        /// <returns></returns>
        string GetRawMessage(Guid heliosMessageId, string localReferenceNumber);

        /// <summary>
        /// Requests a generation of a product definition report. Uses NSafetyAndSecurityCrm.product_definition_in event to generate the report.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Identifier of the Declaration</param>
        /// <param name="suppressPrint">Should the report be printed</param>
        [Obsolete("Use other overload instead")]
        void GenerateImportDeclarationReport(IEntityIdentifier cdsDeclarationIdentifier, bool suppressPrint);

         /// <summary>
        /// Requests a generation of a product definition report. Uses NSafetyAndSecurityCrm.product_definition_in event to generate the report.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Identifier of the Declaration</param>
        /// <param name="settings">The settings associated with the report type</param>
        void GenerateImportDeclarationReport(IEntityIdentifier cdsDeclarationIdentifier, GenerateImportDeclarationReportSettings settings);


        /// <summary>
        /// Request a generation of a Sequoia Export Declaration, Waybill or Screening report.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">The Identifier of the Declaration.</param>
        /// <param name="settings">The settings associated with the report type.</param>
        void GenerateExportDeclarationReport(IEntityIdentifier cdsDeclarationIdentifier, GenerateExportDeclarationReportSettings settings);

        CdsDeclarationReportInformation GetReportInformation(IEntityIdentifier cdsDeclarationIdentifier);

        /// <summary>
        /// Gets a collection of CDS declarations that are not linked to jobs and match with one or more
        /// of the supplied Badge Of Interests (collection can be empty to return all unlinked records)
        /// </summary>
        /// <param name="badgesOfInterest"></param>
        /// <param name="direction">Import or export</param>
        /// <param name="excludeDeclarationsLinkedToAgentInventory">When true, declarations linked to an agent inventory are excluded</param>
        /// <returns>Collection of declarations</returns>
        IList<UnassignedCdsDeclarationSummary> GetDeclarationsNotLinkedToJob(IList<string> badgesOfInterest, CdsDeclarationDirectionEnum direction, bool excludeDeclarationsLinkedToAgentInventory);

        /// <summary>
        /// Gets information about the declarations and the job they're associated to
        /// </summary>
        /// <param name="declarationIdentifier">Identifier for the declaration.</param>
        /// <returns></returns>
        IJobAssociationInformation GetJobAssociationInformation(IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Gets the maximumnumber of declaration items allowed on a declaration
        /// </summary>
        int GetMaximumNumberOfDeclarationItemsAllowed();

        /// <summary>
        /// Gets the current state information object for the cds declaration by the specified lrn
        /// </summary>
        ICdsDeclarationState GetCdsDeclarationState(string localReferenceNumber);

        /// <summary>
        /// Saves given declaration notification message to the database
        /// </summary>
        /// <param name="messageInformation">The message data</param>
        void SaveDeclarationNotificationMessage(CdsMessageNotificationInformation messageInformation);

        /// <summary>
        /// Returns all declaration errors attached to a given notification Id
        /// </summary>
        /// <param name="messageIdentifier">Identifier for the parent notification message</param>
        /// <returns>Collection of declaration errors</returns>
        IList<ICdsError> GetDeclarationErrorsFromMessage(IEntityIdentifier messageIdentifier);

        /// <summary>
        /// Returns the declarations templates for a given account.
        /// </summary>
        /// <param name="accountIdentifier">The account the gather the templates for.</param>
        IList<CdsDeclarationTemplateInformation> GetCdsDeclarationTemplates(IEntityIdentifier accountIdentifier);

        /// <summary>
        /// Saves a CDS declaration template to the DB
        /// </summary>
        /// <param name="template">Template to save</param>
        /// <returns>Result information of save</returns>
        SaveCdsDeclarationTemplateResult SaveCdsDeclarationTemplate(ICdsDeclarationTemplate template);

        /// <summary>
        /// Deletes a CDS declaration template from the database
        /// </summary>
        /// <param name="templateIdentifier"></param>
        void DeleteCdsDeclarationTemplate(IEntityIdentifier templateIdentifier);

        /// <summary>
        /// Gets a complete CDS declaration template
        /// </summary>
        /// <param name="cdsDeclarationTemplateIdentifier">Identifier for the CDS declaration template to retrieve</param>
        /// <returns>CDS declaration template</returns>
        ICdsDeclarationTemplate GetCdsDeclarationTemplate(IEntityIdentifier cdsDeclarationTemplateIdentifier);

        /// <summary>
        /// This method will save a passed in offline <see cref="ICdsOfflineImportDeclaration"/>. If the entity already exists in the database, it will update the relevant fields
        /// </summary>
        /// <param name="offlineDeclaration">The partially completed import declaration to save</param>
        /// <returns> A declaration that has been populated with an identifier</returns>
        ICdsOfflineImportDeclaration SaveOfflineImportDeclaration(ICdsOfflineImportDeclaration offlineDeclaration);
        
        /// <summary>
        /// Takes the identifier of an <see cref="ICdsOfflineImportDeclaration"/> and deletes the record from the database
        /// </summary>
        /// <param name="offlineImportDeclarationIdentifier">An unique identifier</param>
        /// <param name="hardDelete">True if information should be completely deleted.</param>
        void DeleteOfflineImportDeclaration(IEntityIdentifier offlineImportDeclarationIdentifier, bool hardDelete);

        /// <summary>
        /// Returns an import declaration by a given identifier
        /// </summary>
        /// <param name="offlineImportDeclarationIdentifier">An unique identifier</param>
        /// <returns>requested offline import declaration</returns>
        ICdsOfflineImportDeclaration GetOfflineImportDeclaration(IEntityIdentifier offlineImportDeclarationIdentifier);

        /// <summary>
        /// Gets a list of declaration information relating to all offline declarations
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        IList<CdsOfflineDeclarationInformation> GetCdsOfflineDeclarationInformation(ISequoiaQuery query);

        /// <summary>
        /// Returns a collection of documents that have been uploaded to QUASALIX against a declaration
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Identifier for the declaration to retrieve documents from</param>
        /// <returns>Collection of documents assigned to the declaration</returns>
        IList<ICdsDocumentMetaData> GetCdsDocumentUploads(IEntityIdentifier cdsDeclarationIdentifier);

        /// <summary>
        /// Deletes a document uploaded to CDS from the database and submits a message to Helios to remove it from QUASALIX
        /// </summary>
        /// <param name="documentIdentifier">Identifier for the uploaded document</param>
        /// <param name="associatedCdsDeclarationIdentifier">Declaration that the document is attached to</param>
        void DeleteCdsUploadDocument(IEntityIdentifier documentIdentifier, IEntityIdentifier associatedCdsDeclarationIdentifier);

        /// <summary>
        /// Updates the status of an upload request. This is utilised as part of asynchronous communication with CDS
        /// </summary>
        /// <param name="localReferenceNumber">Declaration that the document is attached to</param>
        /// <param name="filename">Physical file display name of the CSF document</param>
        /// <param name="uploadStatus">Status that the document should have</param>
        /// <param name="uploadReference">Identifier that can be used to match up documents which QUASALIX acknowledge + other messages</param>
        /// <param name="statusDate">When was the file actually uploaded to QUASALIX</param>
        /// <param name="uploadFileName">The physical file name associated with the upload</param>
        void UpdateDocumentUploadStatus(string localReferenceNumber, string filename, CdsDocumentUploadStatusEnum uploadStatus, string uploadReference, DateTime statusDate, string uploadFileName);

        /// <summary>
        /// Given identifying data, gathers information about CFSP declarations that have been completed, have not been reported in a previous report,
        /// and are associated to a job that exists within a particular broker queue key. Marks the found declarations as included in a report.
        /// </summary>
        /// <param name="reportingPeriod">Can be the last day of a calendar month OR 15th of the calendar month (anything used as 'end date' for mail date range)</param>
        /// <param name="authorisedTraderEori">EORI OR null to not use EORI as a filter condition</param>
        /// <param name="branchReference">Branch Eori OR null to not use eori as a filter condition</param>
        IList<CalculatedCfspDeclarationInformation> GetCfspDeclarations(DateTime reportingPeriod, string authorisedTraderEori, string branchReference);

        /// <summary>
        /// Given a local reference number, the invoice numbers and statement date, this method will gather additional message information associated to the declaration
        /// in order to build a <see cref="FinalSupplementaryReportInformation"/> object.
        /// </summary>
        /// <param name="localReferenceNumber">The LRN of the declaration to generate the final supplementary report for</param>
        FinalSupplementaryReportInformation GetFinalSupplementaryDeclarationReport(string localReferenceNumber);

        /// <summary>
        /// Gets CDS Offline Import Declarations that need to be uploaded to Helios
        /// </summary>
        /// <returns>Collection of Entities</returns>
        IList<ICdsOfflineImportDeclaration> GetCdsOfflineImportDeclarationsToUploadToHelios();

        /// <summary>
        /// Building block to gather information about a collection of CDS declarations.
        /// </summary>
        /// <param name="declarationIdentifiers">Collection of CDS declaration identifiers</param>
        IList<CdsDeclarationReportDetails> GetCdsDeclarationReports(IList<IEntityIdentifier> declarationIdentifiers);

        ICdsMessageNotification GetLastTaxNotificationMessage(IEntityIdentifier declarationIdentier);

        void UpdateCdsMessageLogActionByMessageId(int messageId, string messageAction);

        void SetHeliosMessageIdOnCdsMessageLog(int messageId, Guid heliosMessageId);

        /// <summary>
        /// Gets the next page (of certain number of items) of <see cref="AvailableDeclarationsForCtcMovementInformation"/> based on the given query.
        /// </summary>
        /// <param name="query">The query will results should be matching.</param>
        /// <param name="nextPage">
        /// The page number.
        /// For any handling sites (more than just those using Multi Channel), this must always be the document's section number.
        /// For any non-handling sites (like staff channel), any valid document section number will retrieve all the results
        /// because internally a DISTINCT is used when taking the document genesis details.
        /// </param>
        /// <returns>Object containing various information based on parameters.</returns>
        GetAvailableCdsDeclarationsForCtcMovementResult GetAvailableCdsDeclarationsForCtcMovement(ISequoiaQuery query, int nextPage);

        /// <summary>
        /// Saves offline export declaration.
        /// </summary>
        /// <param name="offlineDeclaration"></param>
        void SaveOfflineExportDeclaration(ICdsOfflineExportDeclaration offlineDeclaration);

        /// <summary>
        /// Gets CDS Offline Export Declaration.
        /// </summary>
        /// <param name="uniqueConsignmentReference">Unique consignment reference (Will map to 'local reference number').</param>
        /// <returns>Declaration or null if not found.</returns>
        ICdsOfflineExportDeclaration GetCdsOfflineExportDeclaration(string uniqueConsignmentReference);

        /// <summary>
        /// Gets Cds Offline Export Declaration.
        /// </summary>
        /// <param name="movementReferenceNumber">Movement reference number.</param>
        /// <returns>Declaration or null</returns>
        ICdsOfflineExportDeclaration GetCdsOfflineExportDeclarationByMovementReferenceNumber(string movementReferenceNumber);

        /// <summary>
        /// Deletes a cds offline export declaration.
        /// </summary>
        /// <param name="cdsOfflineExportIdentifier">Unique identifier of the offline export declaration to be deleted.</param>
        void DeleteCdsOfflineExportDeclaration(IEntityIdentifier cdsOfflineExportIdentifier);

        IList<CdsOfflineDeclarationInformation> GetCdsOfflineExportDeclarationInformation(ISequoiaQuery query);

        /// <summary>
        /// Returns the raw received offline export message for a given Helios Message ID
        /// </summary>
        /// <param name="heliosMessageId">The Helios Message ID (guid assigned by Helios)</param>
        /// <returns></returns>
        string GetRawOfflineExportMessage(Guid heliosMessageId);

        /// <summary>
        /// Maps <see cref="ICreateOfflineExportMessageArgs"/> to <see cref="ICdsOfflineExportMessage"/> for persisted it to the database.
        /// </summary>
        /// <returns>The identifier of persisted entity.</returns>
        IEntityIdentifier CreateOfflineExportMessage(CreateOfflineExportMessageArgs requestArgs);

        void SetHeliosMessageIdOnOfflineExportMessage(IEntityIdentifier cdsOfflineExportMessageIdentifier, Guid heliosMessageId);

        IList<ICdsOfflineExportMessage> GetOfflineExportMessages(string uniqueConsignmentReference);

        SupplementaryExportDeclarationInformation GetSupplementaryExportDeclarationInformation(IEntityIdentifier jobIdentifier);

        /// <summary>
        /// Returns a minimal declaration in its last known accepted state using the unique lrn for the declaration/consignment
        /// </summary>
        /// <param name="localReferenceNumber">The UCR / LRN of the CDS declaration/consignment to obtain</param>
        ICdsDeclaration GetCdsDeclarationInLastKnownAcceptedState(string localReferenceNumber);

        /// <summary>
        /// Updates the given declaration data warehouse
        /// </summary>
        /// <param name="declarationIdentifiers">The declaration identifiers to update the data for</param>
        void UpdateDataWarehouseCdsDeclarations(IList<IEntityIdentifier> declarationIdentifiers);

        /// <summary>
        /// Attempts to return a locally stored safety and security declaration
        /// </summary>
        SafetyAndSecurityDeclarationLocalDetail GetLocallyStoredSafetyAndSecurityDeclaration(string localReferenceNumber);

        /// <summary>
        /// Attempts to return a locally stored safety and security declaration
        /// </summary>
        SafetyAndSecurityDeclarationLocalDetail GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(string movementReferenceNumber);

        /// <summary>
        /// Attempts to save a Safety and Security declaration, which may result in a new declaration being created, or an amendment of an existing one
        /// </summary>
        SaveSafetyAndSecurityDeclarationResult SaveSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecrityDeclarationToSave);

        /// <summary>
        /// Returns a Safety and Security declaration by its Local Reference Number
        /// </summary>
        ISafetyAndSecurityDeclaration GetSafetyAndSecurityDeclaration(string localReferenceNumber);

        /// <summary>
        /// Returns a collection of safety and security errors for a particular message
        /// </summary>
        IList<ISafetyAndSecurityDeclarationError> GetSafetyAndSecurityDeclarationErrors(string localReferenceNumber, Guid messageId);

        /// <summary>
        /// Creates a record for an incoming safety and security declaration
        /// </summary>
        void CreateSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration, IEntityIdentifier associatedCdsDeclarationIdentifier);

        /// <summary>
        /// Updates the details for a locally stored safety and security declaration
        /// </summary>
        void UpdateLocalSafetyAndSecurityDeclaration(string localReferenceNumber, string movementReferenceNumber, int statusCode, DateTime? statusDateTime);

        /// <summary>
        /// Returns a collection of safety and security declarations based
        /// on a sequoia query object
        /// </summary>
        IList<SafetyAndSecurityDeclarationInformation> GetSafetyAndSecurityDeclarations(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Deletes a safety and security declaration that was loaded from an incoming message
        /// </summary>
        void DeleteSafetyAndSecurityDeclaration(string localReferenceNumber);

        /// <summary>
        /// Attempts to perform an Amend operation on a safety and security declaration.
        /// Validates for any outstanding amendments
        /// </summary>
        AmendSafetyAndSecurityDeclarationResult AmendSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclarationToAmend);

        /// <summary>
        /// Gets a paginated search page for finding safety and security declarations based on the provided search criteria
        /// </summary>
        FindSafetyAndSecurityPage GetFindSafetyAndSecurityPage(ISequoiaQuery query, Guid? nextPageToken);
        
        /// <summary>
        /// Gets the safety and security declarations that are not linked to a job
        /// </summary>
        /// <returns></returns>
        IList<UnassignedSafetyAndSecurityDeclarationSummary> GetSafetyAndSecurityDeclarationsNotLinkedToJob();

        /// <summary>
        /// Gets a paginated search page for finding cds ole declarations based on the provided search criteria
        /// </summary>
        FindCdsOleDeclarationPage GetFindCdsOleDeclarationPage(ISequoiaQuery query, Guid? nextPageToken);

        /// <summary>
        /// Gets a paginated search page for finding any type of cds declarations based on the provided search criteria
        /// </summary>
        FindCdsDeclarationsPage FindDeclarations(ISequoiaQuery sequoiaQuery, Guid? nextPageToken);

        void GenerateSafetyAndSecurityReport(string localReferenceNumber, bool suppressPrint);

        /// <summary>
        /// Gets a collection of cds declaration summaries based on the provided search criteria
        /// </summary>
        QueryDeclarationSummariesPage QueryDeclarationSummaries(ISequoiaQuery sequoiaQuery, Guid? nextPageToken);

        /// <summary>
        /// Gets the associated declaration that has been pre-submitted to QUASALIX using the
        /// Movement/Notification system, which matches the specified Movement Reference Number
        /// (SafetyAndSecurityMRN).
        ///
        /// Imports: the Movement Reference Number on the CDS export declaration object.
        /// Exports: the value of the 'Document ID' (on the Airline waybill fragment within
        /// the CDS declaration), which is also the Movement Reference Number (SafetyAndSecurityMRN).
        /// </summary>
        ICdsDeclaration GetCdsOfflineExportAssociatedDeclaration(string movementReferenceNumber);

        /// <summary>
        /// Saves the Cds Offline Export Associated Declaration.
        /// </summary>
        /// <param name="associatedCdsDeclaration"></param>
        void SaveCdsOfflineExportAssociatedDeclaration(ICdsDeclaration associatedCdsDeclaration);

        /// <summary>
        /// Gets the Cds Offline Export Associated Declaration By Id.
        /// </summary>
        /// <param name="cdsOfflineExportAssociatedDeclarationIdentifier"></param>
        /// <returns></returns>
        ICdsDeclaration GetCdsOfflineExportAssociatedDeclarationById(IEntityIdentifier cdsOfflineExportAssociatedDeclarationIdentifier);
    }
}
