/*
 * Holds the string keys, schema file names, URIs and codes shared across the API assembly, all as
 * compile-time constants except one error record. Because the members are const, each value is
 * copied into the code that references it when the assembly is compiled, so changing a value means
 * rebuilding the code that uses it; since the class is internal, that code is only in this
 * assembly. Several constants share a value: for instance, three mapper keys all equal
 * mapping:\Declaration\Gb\Import. A lookup by any of those names therefore finds the same entry.
 * ErrorDetails beside it exposes a ready-made error record for declaration creation.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

namespace CYRETIX.Sequoia.Api
{
    /// <summary>
    /// Internal but not static, yet every member is const, so no instance is ever needed; callers
    /// read values as Constants.Name.
    /// </summary>
    internal class Constants
    {
        #region IMAPPER KEYS

        /// <summary>
        /// These are ordinary, non-verbatim literals, so the doubled backslash is an escape. The
        /// runtime value here is mapping:\XmlToNewJobMapper with a single backslash, and anything
        /// matching these keys must use that single-backslash form.
        /// </summary>
        internal const string XmlToNewJobMapper = "mapping:\\XmlToNewJobMapper";
        internal const string XmlToExistingJobMapper = "mapping:\\XmlToExistingJobMapper";
        internal const string XmlToAccountMapper = "mapping:\\XmlToAccountMapper";
        internal const string XmlToAccountAddressMapper = "mapping:\\XmlToAccountAddressMapper";
        internal const string XmlToNewShipmentMapper = "mapping:\\XmlToNewShipmentMapper";
        internal const string XmlToExistingShipmentMapper = "mapping:\\XmlToExistingShipmentMapper";
        internal const string XmlToAddressMapper = "mapping:\\XmlToAddressMapper";
        /// <summary>
        /// From here on, field names and values diverge: AgentInventoriesToXml holds
        /// mapping:\MapAgentInventoryListToXml. When tracing which mapping a key selects, search by
        /// the string value rather than the field name.
        /// </summary>
        internal const string AgentInventoriesToXml = "mapping:\\MapAgentInventoryListToXml";
        internal const string AgentInventoryToXml = "mapping:\\MapAgentInventoryToXml";
        internal const string DeclarationResponseToXml = "mapping:\\MapDeclarationResponseToXml";
        internal const string DeclarationToXml = "mapping:\\MapDeclarationListToXml";
        internal const string TemplateListToXml = "mapping:\\MapTemplateListToXml";
        internal const string XmlToJobHeaderForDeletionMapper = "mapping:\\MapXmlToJobHeaderForDeletion";
        internal const string XmlToShipmentForDeletionMapper = "mapping:\\MapXmlToShipmentForDeletion";

        internal const string XmlToLinkJobToShipmentMapper = "mapping:\\MapXmlToJobHeaderForLinkingToShipment";
        internal const string XmlToLinkJobAndAgentInventoryMapper = "mapping:\\MapXmlToLinkJobAndAgentInventory";
        internal const string XmlToLinkJobAndDeclarationMapper = "mapping:\\MapXmlToLinkJobAndDeclaration";

        internal const string XmlToUnlinkJobFromShipmentMapper = "mapping:\\MapXmlToJobHeaderForUnlinkingFromShipment";
        internal const string XmlToUnlinkJobAndAgentInventoryMapper = "mapping:\\MapXmlToUnlinkJobAndAgentInventory";

        /// <summary>
        /// The GB declaration keys build on a base path by suffix. mapping:\Declaration\Gb\Import
        /// becomes ...\Import\Update for updates and ...\Import\Amend for amending accepted
        /// declarations, and export follows the same pattern, so each base key is a prefix of its
        /// variants.
        /// </summary>
        internal const string XmlToNewDeclarationGbImportMapper = "mapping:\\Declaration\\Gb\\Import";
        internal const string XmlToNewDeclarationGbExportMapper = "mapping:\\Declaration\\Gb\\Export";
        internal const string XmlToCrmAccountMapper = "mapping:\\XmlToCrmAccountMapper";
        internal const string XmlToCrmAccountMapperForUpdate = "mapping:\\XmlToCrmAccountMapperForUpdate";
        internal const string XmlToUpdateDeclarationGbImportMapper = "mapping:\\Declaration\\Gb\\Import\\Update";
        internal const string XmlToUpdateDeclarationGbExportMapper = "mapping:\\Declaration\\Gb\\Export\\Update";
        internal const string XmlToDeleteDeclarationGbMapper = "mapping:\\Declaration\\Gb\\Delete";
        internal const string XmlToSendDeclarationGbMapper = "mapping:\\Declaration\\Gb\\Send";
        internal const string XmlToRetrieveDeclarationGbReportListMapper = "mapping:\\MapDeclarationReportListToXml";
        internal const string XmlToFullAcceptanceResponseDeclarationGbMapper = "mapping:\\MapDeclarationGbResponseToXml";
        internal const string XmlToRetrieveDeclarationGbErrorResponseListMapper = "mapping:\\MapDeclarationErrorResponseListToXml";
        /// <summary>
        /// Same value as XmlToNewDeclarationGbImportMapper, so new and existing GB import
        /// declarations resolve to one mapping. The export pair on the next line behaves the same
        /// way.
        /// </summary>
        internal const string XmlToExistingDeclarationGbImportMapper = "mapping:\\Declaration\\Gb\\Import";
        internal const string XmlToExistingDeclarationGbExportMapper = "mapping:\\Declaration\\Gb\\Export";
        internal const string XmlToSendDeclarationGbCancellationMapper = "mapping:\\Declaration\\Gb\\SendCancellation";
        internal const string XmlToAmendAcceptedDeclarationGbImportMapper = "mapping:\\Declaration\\Gb\\Import\\Amend";
        internal const string XmlToAmendAcceptedDeclarationGbExportMapper = "mapping:\\Declaration\\Gb\\Export\\Amend";
        internal const string DeclarationObjectGraphResponseToXml = "mapping:\\MapDeclarationObjectGraphResponseToXml";

        internal const string XmlToLinkJobAndReferenceMapper = "mapping:\\MapXmlToSetReferenceOnJob";
        internal const string XmlToNewJobReferenceType = "mapping:\\MapXmlToNewJobReferenceType";
        internal const string MapTemplateToDeclarationToXml = "mapping:\\MapTemplateToDeclarationToXml";
        internal const string JobHeaderObjectGraphResponseToXml = "mapping:\\MapJobHeaderObjectGraphResponseToXml";
        internal const string MapAccountToXml = "mapping:\\MapAccountToXml";
        internal const string MapAirCarrierToXml = "mapping:\\MapAirCarrierToXml";

        /// <summary>
        /// Also equal to mapping:\Declaration\Gb\Import, which makes this the third name for that
        /// one key.
        /// </summary>
        internal const string XmlToNewFsdDeclarationGbImportMapper = "mapping:\\Declaration\\Gb\\Import";

        #endregion

        #region SCHEMA FILES

        /// <summary>
        /// Schema names are bare file names with no directory, so the code that reads them must
        /// supply the folder they are loaded from.
        /// </summary>
        internal const string JobHeaderSchemaFile = "JobHeader.xsd";
        internal const string ShipmentSchemaFile = "Shipment.xsd";
        internal const string JobIdentifierSchemaFile = "JobIdentifier.xsd";
        internal const string ShipmentIdentifierSchemaFile = "ShipmentIdentifier.xsd";
        internal const string DeclarationResponseRequestSchemaFile = "DeclarationResponseRequest.xsd";
        internal const string DeclarationGbTemplateRequestSchemaFile = "DeclarationGbTemplateRequest.xsd";
        internal const string AgentInventoryReferenceSchemaFile = "AgentInventoryReference.xsd";
        internal const string LinkJobToShipmentSchemaFile = "LinkJobToShipment.xsd";
        internal const string LinkJobToAgentInventorySchemaFile = "LinkJobToAgentInventory.xsd";
        internal const string LinkJobToDeclarationSchemaFile = "LinkJobToDeclaration.xsd";
        /// <summary>
        /// The field is named DeclarationIdentifierSchemaFile, but the file is
        /// DeclarationGbIdentifier.xsd; search by the file name when locating the schema.
        /// </summary>
        internal const string DeclarationIdentifierSchemaFile = "DeclarationGbIdentifier.xsd";
        internal const string DeclarationGbImportSchemaFile = "DeclarationGbImport.xsd";
        internal const string DeclarationGbExportSchemaFile = "DeclarationGbExport.xsd";
        internal const string DeclarationRecordsModifiedSinceRequestSchemaFile = "DeclarationRecordsModifiedSinceRequest.xsd";
        internal const string DeclarationGbTemplateListRequestSchemaFile = "GetDeclarationGbTemplateListRequest.xsd";
        internal const string CrmAccountSchemaFile = "CrmAccount.xsd";
        internal const string DeclarationReportRequestSchemaFile = "DeclarationGbReportRequest.xsd";
        internal const string LinkJobToReferenceSchemaFile = "LinkJobToExternalReference.xsd";
        internal const string JobReferenceTypeSchemaFile = "JobReferenceType.xsd";

        internal const string WorksheetSchemaFile = "Worksheet.xsd";

        internal const string AccountIdentifierSchemaFile = "AccountIdentifier.xsd";

        /// <summary>
        /// The file name is cased LookUpRequest.xsd while the field says LookupRequest. On a
        /// case-sensitive file system, the value's exact casing is what counts.
        /// </summary>
        internal const string LookupRequestSchemaFile = "LookUpRequest.xsd";

        internal const string FsdDeclarationGbImportSchemaFile = "FsdDeclarationGbImport.xsd";
        #endregion

        #region NCTS Schema Files
        /// <summary>
        /// The field is spelled Ncst while the file is NctsDeclaration.xsd; reference it by the
        /// field name exactly as written.
        /// </summary>
        internal const string NcstDeclarationSchemaFile = "NctsDeclaration.xsd";

        #endregion

        #region CDS API

        internal const string CdsImportFullDeclarationSchemaFile = "CdsImportFullDeclaration.xsd";
        internal const string CdsImportFullDeclarationUpdateSchemaFile = "CdsImportFullDeclarationUpdate.xsd";
        internal const string CdsImportSupplementaryDeclarationSchemaFile = "CdsImportSupplementaryDeclaration.xsd";
        internal const string CdsImportSupplementaryDeclarationUpdateSchemaFile = "CdsImportSupplementaryDeclarationUpdate.xsd";
        internal const string CdsImportSimplifiedDeclarationSchemaFile = "CdsImportSimplifiedDeclaration.xsd";
        internal const string CdsImportSimplifiedDeclarationUpdateSchemaFile = "CdsImportSimplifiedDeclarationUpdate.xsd";
        internal const string CdsImportClearanceRequestDeclarationSchemaFile = "CdsImportClearanceRequestDeclaration.xsd";
        internal const string CdsImportClearanceRequestDeclarationUpdateSchemaFile = "CdsImportClearanceRequestDeclarationUpdate.xsd";
        internal const string CdsImportEidrDeclarationSchemaFile = "CdsImportEidrDeclaration.xsd";
        internal const string CdsImportEidrDeclarationUpdateSchemaFile = "CdsImportEidrDeclarationUpdate.xsd";

        internal const string CdsExportFullDeclarationSchemaFile = "CdsExportFullDeclaration.xsd";

        /// <summary>
        /// CdsDeclarationStateIdentifierSchemaFile further down holds the same file name, so both
        /// constants point to one schema.
        /// </summary>
        internal const string CdsDeclarationIdentifierSchemaFile = "CdsDeclarationIdentifier.xsd";

        /// <summary>
        /// Unlike most constants in this region, the arrive and cancel names lack the SchemaFile
        /// suffix, and the arrive file has no Cds prefix: ArriveDeclaration.xsd.
        /// </summary>
        internal const string CdsArriveDeclaration = "ArriveDeclaration.xsd";

        internal const string CdsCancelDeclaration = "CdsDeclarationCancellationRequest.xsd";

        internal const string CdsRequestDeclarationWorksheetSchemaFile = "CdsWorksheet.xsd";

        internal const string ConsolidationSchemaFile = "Consolidation.xsd";
        /// <summary>
        /// ConsolidationIdentifier and ConsolidationAmendment are schema file names too, despite
        /// lacking the SchemaFile suffix; BadgeIdentifier below follows the same pattern.
        /// </summary>
        internal const string ConsolidationIdentifier = "ConsolidationIdentifier.xsd";
        internal const string ConsolidationAmendment = "ConsolidationAmendment.xsd";
        internal const string LinkShipmentToConsolidationSchemaFile = "LinkShipmentToConsolidation.xsd";

        internal const string CdsExportDeclarationUpdateSchemaFile = "CdsExportFullDeclarationUpdate.xsd";

        internal const string CreateOleDeclarationDataSchemaFile = "Cds3rdPartyDeclarationData.xsd";

        internal const string CdsDeclarationStateIdentifierSchemaFile = "CdsDeclarationIdentifier.xsd";
        #endregion

        #region Ens API

        internal const string CreateEnsDeclarationSchemaFile = "EnsDeclaration.xsd";
        internal const string UpdateEnsDeclarationSchemaFile = "EnsDeclarationUpdate.xsd";
        internal const string EnsDeclarationIdentifierSchemaFile = "EnsDeclarationIdentifier.xsd";
        internal const string EnsDeclarationDetailsSchemaFile = "EnsDeclarationDetails.xsd";
        internal const string SendEnsDeclarationSchemaFile = "SendEnsDeclaration.xsd";
        #endregion

        #region ENS API for Ics2

        internal const string CreateIcsDeclarationSchemaFile = "Ics2Declaration.xsd";
        internal const string IcsDeclarationIdentifierSchemaFile = "IcsDeclarationIdentifier.xsd";
        internal const string IcsDeclarationDetailsSchemaFile = "IcsDeclarationDetails.xsd";
        internal const string SendIcs2EnsDeclarationSchemaFile = "SendIcs2EnsDeclaration.xsd";

        internal const string UpdateIcs2EnsDeclarationSchemaFile = "Ics2EnsDeclarationUpdate.xsd";

        #endregion

        #region Manifest Export Badges

        internal const string BadgeSchemaFile = "Badge.xsd";
        internal const string BadgeIdentifier = "BadgeIdentifier.xsd";
        #endregion


        internal const string AirExportJobTaskDefaulter = "builder://export/air";

        internal const string OceanExportJobTaskDefaulter = "builder://export/ocean";

        internal const string RoadExportJobTaskDefaulter = "builder://export/road";

        internal const string AirImportJobTaskDefaulter = "builder://import/air";

        internal const string OceanImportJobTaskDefaulter = "builder://import/ocean";

        internal const string RoadImportJobTaskDefaulter = "builder://import/road";

        // Task Keys

        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";

        internal const string MaintainInventoryTaskKey = "jobTask://imports.air.inventoryConsignment";

        internal const string ShipmentTaskKey = "jobTask://shipment";

        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";

        internal const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";

        internal const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";

        internal const string ExportRoadCustomsActionTaskKey = "jobTask://exports.road.customsAction";

        /// <summary>
        /// Referenced by the name ImporRoadCustomsActionTaskKey exactly as spelled. Its value
        /// follows the same imports or exports, mode, customsAction pattern as the other five
        /// customs action keys.
        /// </summary>
        internal const string ImporRoadCustomsActionTaskKey = "jobTask://imports.road.customsAction";

        // Session Keys
        internal const string PersistenceManagerSessionName = "session://persistenceManager";

        internal const string CallbackChannelSessionName = "session://callbackChannel";

        // Publisher Service Keys
        internal const string DualChannelPublisherName = "publisher://http//dual";

        internal const string SingleChannelPublisherName = "publisher://http//single";

        internal const string ProcessUriPrefix = "process://";

        internal const string ProcessUriDelimiter = ".";

        internal const string ClientNameDelimiter = "-";

        #region Source Gateways

        /// <summary>
        /// The gateway code also appears in lower case as the last segment of
        /// SendErtsReceiptWorkflowProcessUri (send.ertsreceipt.ccsuk).
        /// </summary>
        internal const string GatewayCcsUk = "CCSUK";
        #endregion

        #region Task Processes

        internal const string JobLinksUpdatedProcessUri = "process://process.joblinksupdated.job";

        internal const string JobUpdatedProcessUri = "process://process.save.job";

        #endregion

        #region Message types

        /// <summary>
        /// The message type and subtype codes are upper-case literals, and ordinary string equality
        /// against them is case-sensitive.
        /// </summary>
        internal const string CusdecMessageType = "CUSDEC";
        internal const string CancellationMessageSubType = "XTC";

        #endregion

        #region Workflows
        /// <summary>
        /// Send Errors/Receipt process from the Forward Message
        /// </summary>
        internal const string SendErtsReceiptWorkflowProcessUri = "process://send.ertsreceipt.ccsuk";

        #endregion
    }

    /// <summary>
    /// A static holder that groups error records by the operation that raises them;
    /// CreateDeclaration is its only group.
    /// </summary>
    internal static class ErrorDetails
    {
        internal static class CreateDeclaration
        {
            /// <summary>
            /// This is a static field rather than a const because a const cannot hold an object
            /// instance. It is initialized once per application domain with Code 1, and its Message
            /// is read from the assembly's resources at initialization time.
            /// </summary>
            internal static ErrorDetail DuplicateUcr = new ErrorDetail { Code = 1, Message = Properties.Resources.UniqueDeclarationUcrViolationErrorMessage };
        }
    }
}
