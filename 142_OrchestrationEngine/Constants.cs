using System;
using System.Linq;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    /// <summary>
    /// This class contains constant value definitions.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Defines the name of the diagnostic trace listener category.
        /// </summary>
        internal const string TraceListenerCategory = "TraceListener";

        #region Workflow Constants

        /// <summary>
        /// Defines an exception id which is used if the exception should be localized.
        /// </summary>
        internal const int WfParentShouldBeSequence = 5000;

        /// <summary>
        /// Defines an exception id which is used if the exception should be localized.
        /// </summary>
        internal const int WfCannotBeNull = 5001;
        /// <summary>
        /// Defines an exception id which is used if the exception should be localized.
        /// </summary>
        internal const int WfNotValidExceptionType = 5002;

        /// <summary>
        /// The default number of days for the receive timeout.
        /// </summary>
        internal const int WfDefaultReceiveTimeoutInDays = 30;

        /// <summary>
        /// The default number of hours for the receive timeout.
        /// </summary>
        internal const int WfDefaultReceiveTimeoutInHours = 0;

        /// <summary>
        /// The default number of minutes for the receive timeout.
        /// </summary>
        internal const int WfDefaultReceiveTimeoutInMinutes = 0;

        /// <summary>
        /// The default number of seconds for the receive timeout.
        /// </summary>
        internal const int WfDefaultReceiveTimeoutInSeconds = 0;

        /// <summary>
        /// The default name for timeout days in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveTimeoutInDaysName = "WfReceiveTimeoutInDays";

        /// <summary>
        /// The default name for timeout hours in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveTimeoutInHoursName = "WfReceiveTimeoutInHours";

        /// <summary>
        /// The default name for timeout minutes in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveTimeoutInMinutesName = "WfReceiveTimeoutInMinutes";

        /// <summary>
        /// The default name for timeout seconds in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveTimeoutInSecondsName = "WfReceiveTimeoutInSeconds";

        /// <summary>
        /// The default number of days for the receive wait.
        /// </summary>
        internal const int WfDefaultReceiveWaitInDays = 1;

        /// <summary>
        /// The default number of hours for the receive wait.
        /// </summary>
        internal const int WfDefaultReceiveWaitInHours = 0;

        /// <summary>
        /// The default number of minutes for the receive wait.
        /// </summary>
        internal const int WfDefaultReceiveWaitInMinutes = 0;

        /// <summary>
        /// The default number of seconds for the receive wait.
        /// </summary>
        internal const int WfDefaultReceiveWaitInSeconds = 0;

        /// <summary>
        /// The default name for wait days in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveWaitInDaysName = "WfReceiveWaitInDays";

        /// <summary>
        /// The default name for wait hours in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveWaitInHoursName = "WfReceiveWaitInHours";

        /// <summary>
        /// The default name for wait minutes in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveWaitInMinutesName = "WfReceiveWaitInMinutes";

        /// <summary>
        /// The default name for wait seconds in the app.config file.
        /// </summary>
        internal const string WfAppSettingReceiveWaitInSecondsName = "WfReceiveWaitInSeconds";

        /// <summary>
        /// Defines the sender name for publishing a notification.
        /// </summary>
        internal const string WfPublishNotificationActivitySender = "Orchestration Engine";

        /// <summary>
        /// Defines a business process URI.
        /// </summary>
        internal const string CuscarFriProcessUri = "process://cuscar.fri.ccsuk";

        /// <summary>
        /// Defines a business process URI.
        /// </summary>
        internal const string CuscarFrcProcessUri = "process://cuscar.frc.ccsuk";

        /// <summary>
        /// Defines a business process URI.
        /// </summary>
        internal const string CuscarFrxProcessUri = "process://cuscar.frx.ccsuk";

        /// <summary>
        /// Defines a business process URI.
        /// </summary>
        internal const string CuscarFcsProcessUri = "process://cuscar.fcs.ccsuk";

        #endregion

        /// <summary>
        /// Defines the URI of the process that sends an ERTS Receipt Document.
        /// </summary>
        internal const string SendErtsReceiptProcessUri = "process://send.ertsreceipt.ccsuk";

        /// <summary>
        /// Message subtype that represents an XTC.
        /// </summary>
        internal const string CusresXtcMessageSubtype = "XTC";

        /// <summary>
        /// Abbreviation for a customs rejected entry.
        /// </summary>
        internal const string CustomsStatusCodeEc = "EC";

        /// <summary>
        /// Abbreviation for a customs accepted entry.
        /// </summary>
        internal const string CustomsStatusCodeCx = "CX";

        /// <summary>
        /// Abbreviation for a T-Shipment.
        /// </summary>
        internal const string CTypeShipmentDescriptionCode = "C";

        /// <summary>
        /// Abbreviation for an E-Shipment.
        /// </summary>
        internal const string ETypeShipmentDescriptionCode = "E";

        /// <summary>
        /// Code that presents a T.S.R Message.
        /// </summary>
        internal const string TranshipmentMessageSubTypeName = "TSR";

        /// <summary>
        /// String that identifies a message as originating from Customs.
        /// </summary>
        internal const string CustomsStartOfSenderAddress = "CUKCTM98";

        /// <summary>
        /// Identifies the recipient code for FSR messages for the CCSUK Sea environment.
        /// </summary>
        internal const string FsrCyretixRecipientCodeDoz = "CUKFFW98000DOZ";

        /// <summary>
        /// Identifies the recipient code for FSR messages for the CCSUK Air environment.
        /// </summary>
        internal const string FsrCyretixRecipientCodeDvq = "CUKFFW98000DVQ";

        /// <summary>
        /// String that identifies the multicast recipient type.  This value can not be null.
        /// </summary>
        internal const string MulticastRecipientName = "multicast";

        /// <summary>
        /// Status Id representing Awaiting Renomination on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingRenomination = "0c43fbbd-db28-42b0-9b1b-9ca800fd7ac2";

        /// <summary>
        /// Status Id representing Awaiting Split on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingSplit = "ebadb96a-1c33-4390-b1e2-9ca800fdc188";

        /// <summary>
        /// Status Id representing a Consignment Seized, Destroyed, or Retained on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentSeizedDestroyedOrRetained = "c843a64d-9c4c-41b9-8d1a-9b2a0098ea6f";

        /// <summary>
        /// Status Id representing a Consignment Queried or Detained on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentQueriedOrDetained = "f16a177d-74f9-408b-ab77-9b2a009914c6";

        /// <summary>
        /// Status Id representing Awaiting Good Inspection on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentAwaitingGoodsInspection = "5a95324b-b93a-4db4-91b7-9ca800fe3753";

        /// <summary>
        /// Status Id representing Awaiting Release on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentAwaitingRelease = "8d87b9a9-4b61-43ee-af68-9beec7941560";

        /// <summary>
        /// Status Id representing Released on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentReleased = "e88e6350-071c-4506-9730-9b2a0098c76d";

        /// <summary>
        /// Status Id representing Goods Partially Delivered on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesGoodsPartiallyDelivered = "25ce1182-a758-461a-91e8-9b2a00988aad";

        /// <summary>
        /// Status Id representing Inventory Error on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesInventoryError = "cdcec09a-0078-4022-9688-9ca800fe77e4";

        /// <summary>
        /// Status Id representing Transmission Failed on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesTransmissionFailed = "54935c72-239c-4eb1-867e-9ca800fe8d95";

        /// <summary>
        /// Status Id representing Goods Discrepancy on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesGoodsDiscrepancy = "0a8a2c5f-b239-4cae-bced-9b2a0098b3aa";

        /// <summary>
        /// Status Id representing Goods Delivered on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesGoodsDelivered = "c37da06e-1453-4f5f-8328-9b2a0098a2f4";

        /// <summary>
        /// Status Id representing Pending on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentCreated = "d2137eb1-d5c0-447a-87d1-9cb500df7458";

        /// <summary>
        /// Status Id representing Consignment Split on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentSplit = "f73888b6-4bec-4ff9-8875-9cb900edb84e";

        /// <summary>
        /// Status Id representing Split Consignment Created on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesSplitConsignmentCreated = "883ecb37-3d0f-45a9-8b14-9cb900ee68bd";

        /// <summary>
        /// Status Id representing Awaiting Removal Request on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentAwaitingRemovalRequest = "212cb264-9d9c-4295-8703-9d2e00d77e86";

        /// <summary>
        /// Status Id representing Removal Request Sent on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesRemovalRequestSent = "36eb3e38-2945-42c5-86e2-9d2e00d79e3a";

        /// <summary>
        /// Status Id representing Consignment is Released and Awaiting Part Delivery on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentReleasedAndAwaitingPartDelivery = "fddc32c7-df58-4911-a12e-9d28008ef910";

        /// <summary>
        /// Status Id representing Consignment is Released and Awaiting Delivery on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesConsignmentReleasedAndAwaitingDelivery = "ed5e2347-74f9-43a7-954e-9d28008f3dcd";

        /// <summary>
        /// Status Id representing Goods Partially Delivered Awaiting Further Delivery on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesGoodsPartiallyDeliveredAwaitingFurtherDelivery = "998777c4-dbd2-4bc4-886e-9d28008eb868";

        /// <summary>
        /// Status Id representing Prearrival Created on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesPreArrivalCreated = "b50bd23f-a48d-40de-bda5-9d3e00e448d2";

        /// <summary>
        /// Status Id representing Unidentified Freight Awaiting Creation on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesUnidentifiedFreightAwaitingCreation = "2e341656-17eb-458d-91f4-9d4100b1ac93";

        /// <summary>
        /// Status Id representing Unidentified Freight on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesUnidentifiedFreight = "4fb53eda-b189-43c3-935c-9d4000a4f428";

        /// <summary>
        /// Status Id representing Awaiting Creation on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingCreation = "a44326e1-a4e7-46ec-b227-9cb500bf8976";

        /// <summary>
        /// Status Id representing Awaiting Creation and Split on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingCreationAndSplit = "afac7ae4-b6b1-4401-b22b-9cc400aa143e";

        /// <summary>
        /// Status Id representing Awaiting Deletion on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingDeletion = "2cc0e4e5-a50e-4c1b-b188-9cb500c01acc";

        /// <summary>
        /// Status Id representing Awaiting Amendment on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingAmendment = "14dcd793-9f55-4a16-a27f-9cb500c01357";

        /// <summary>
        /// Status Id representing Awaiting Deletion Split on ERTS Inventory.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingSplitDeletion = "c67d19d1-a405-43ef-b68c-9cca008b5bfe";

        /// <summary>
        /// Status Id representing Awaiting Renomination on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesAwaitingRenomination = "338fdff6-f122-4ff2-8ef5-9ca800fec51b";

        /// <summary>
        /// Status Id representing Awaiting Split on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesAwaitingSplit = "8df244f4-3025-43f0-b7c6-9ca800fee072";

        /// <summary>
        /// Status Id representing Hold, Hold, Hold on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentSeizedDestroyedOrRetained = "62ef59ca-5f77-4af1-9aed-9ca800fef896";

        /// <summary>
        /// Status Id representing Customs Queried on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentQueriedOrDetained = "5634ff2f-a612-45d4-8f32-9ca800ff0efb";

        /// <summary>
        /// Status Id representing Awaiting Inspection on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentAwaitingGoodsInspection = "4a732b11-bc6f-4465-aa14-9ca800ff1df4";

        /// <summary>
        /// Status Id representing Awaiting Release on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentAwaitingRelease = "90bd0036-6246-4005-9891-9ca800ff3407";

        /// <summary>
        /// Status Id representing Released on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentReleased = "7def6833-4f29-4305-856a-9ca800ff47d8";

        /// <summary>
        /// Status Id representing Partial Delivery on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesGoodsPartiallyDelivered = "27a2ca3d-e3a2-413e-8535-9ca800ff587c";

        /// <summary>
        /// Status Id representing Inventory Error on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesInventoryError = "8a201c22-6c96-40a9-8a43-9ca800ff6921";

        /// <summary>
        /// Status Id representing Transmission Failed on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesTransmissionFailed = "c8a7ef27-0c08-44b9-a2a9-9ca800ff8234";

        /// <summary>
        /// Status Id representing Discrepanices on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesGoodsDiscrepancy = "1cc4ee66-a70e-4f01-9de8-9ca800ff9121";

        /// <summary>
        /// Status Id representing Goods Delivered on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesGoodsDelivered = "0728001e-e841-4999-8dbf-9ca800ff9d19";

        /// <summary>
        /// Status Id representing Pending on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentCreated = "17970004-f3e1-440b-80b9-9ca901009ad0";

        /// <summary>
        /// Status Id representing Awaiting Removal Request on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentAwaitingRemovalRequest = "37490416-849a-4359-999a-9d520099bc0a";

        /// <summary>
        /// Status Id representing Inter-Airport Removal Request Sent on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentInterAirportRemovalRequestSent = "d20bedca-6055-4a7e-8807-9ad500ad6a18";

        /// <summary>
        /// Status Id representing Transhipment Removal Request Sent on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesConsignmentTranshipmentRemovalRequestSent = "865fb131-f7b4-4c2f-9b21-9ad500ad81b7";

        /// <summary>
        /// Status Id representing Prearrival Created on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesPrearrivalCreated = "3179bbaf-974d-46c3-b4c9-9d3c00c4c639";

        /// <summary>
        /// Status Id representing Inventory Failure on Agent Inventory.
        /// </summary>
        internal const string AgentInventoryStatusCodesInventoryFailure = AgentInventoryStatusCodesInventoryError;

        /// <summary>
        /// Status Id representing Created.
        /// </summary>
        internal const string Created = "9dacd232-d0e7-4bf6-adac-9c4700a46930";

        /// <summary>
        /// Status Id representing Awaiting Transmission.
        /// </summary>
        internal const string AwaitingTransmission = "5879c7dc-bda2-43ea-895f-9c4700a47c8c";

        /// <summary>
        /// Status Id representing Submitted.
        /// </summary>
        internal const string Submitted = "323c883d-ae9e-47f0-8b2d-9c4700a4856e";

        /// <summary>
        /// Status Id representing Accepted.
        /// </summary>
        internal const string Accepted = "fed4d500-317e-421f-ad9e-9c4700a4abe8";

        /// <summary>
        /// Status Id representing Accepted And Detained.
        /// </summary>
        internal const string AcceptedAndDetained = "2bc74118-6bb7-4790-b922-9c4700a4b51f";

        /// <summary>
        /// Status Id representing Accepted And Permitted To Progress.
        /// </summary>
        internal const string AcceptedAndPermittedToProgress = "cf6d5848-8089-48a3-b854-9c4700a4bc20";

        /// <summary>
        /// Status Id representing Accepted And Departed.
        /// </summary>
        internal const string AcceptedAndDeparted = "05dd790d-5765-43db-89cc-9c4700a4c353";

        /// <summary>
        /// Status Id representing Accepted And Released To Queens Warehouse.
        /// </summary>
        internal const string AcceptedAndTeleasedToQueensWarehouse = "dab6abf2-5ab7-47e0-84f6-9ca8009439bb";

        /// <summary>
        /// Status Id representing Accepted And Finalised.
        /// </summary>
        internal const string AcceptedAndFinalised = "accfed81-eace-45b9-bfee-9ca900896c83";

        /// <summary>
        /// Status Id representing Accepted And Seized.
        /// </summary>
        internal const string AcceptedAndSiezed = "09adbf33-193d-4862-8dcc-9ca900897f84";

        /// <summary>
        /// Status Id representing Accepted And Destroyed.
        /// </summary>
        internal const string AcceptedAndDestroyed = "1dbbf978-ab11-45b4-803f-9ca900899c52";

        /// <summary>
        /// Status Id representing Accepted And Cleared.
        /// </summary>
        internal const string AcceptedAndCleared = "51b575b0-a3d1-4212-89bd-9ca90089aeee";

        /// <summary>
        /// Status Id representing Lodged.
        /// </summary>
        internal const string Lodged = "1b6b4588-c223-4b57-8626-9ca90089c2d9";

        /// <summary>
        /// Status Id representing lodged And Queried.
        /// </summary>
        internal const string LodgedAndQueried = "612e3f44-9fbb-4564-9d50-9ca90089d131";

        /// <summary>
        /// Status Id representing Lodged And Detained.
        /// </summary>
        internal const string LodgedAndDetained = "57349683-a4ea-46ef-9b56-9ca90089dfe7";

        /// <summary>
        /// Status Id representing Lodged And Awaiting Deletion.
        /// </summary>
        internal const string LodgedAndAwaitingDeletion = "2fc8b72e-465c-4a6d-8c54-9ca90089effd";

        /// <summary>
        /// Status Id represeting Cancellation Requested.
        /// </summary>
        internal const string CancellationRequested = "3c7231d4-b60b-498b-8a75-9ca9008a09f7";

        /// <summary>
        /// Status Id For Accp Declaration Errors Reported.
        /// </summary>
        internal const string ErrorsReported = "bb62d05e-0f06-40e6-b7b2-9ca9008a2cb6";

        /// <summary>
        /// Status Id for Accepted With Errors.
        /// </summary>
        internal const string AcceptedWithErrors = "892405f1-7a11-4dbe-983a-9ca9008a8bb4";

        /// <summary>
        /// Status Id for Lodged With Errors.
        /// </summary>
        internal const string LodgedWithErrors = "1bd1f0cf-8d7b-4c49-8a66-9ca9008a9b33";

        /// <summary>
        /// Status Id for Transmission Failed.
        /// </summary>
        internal const string TransmissionFailed = "9837707e-cbd1-4f55-82c0-9ca9008b0c71";

        /// <summary>
        /// Status Id for Cancellation Requested Awaiting Transmission.
        /// </summary>
        internal const string CancelationRequestedAwaitingTransmission = "653d1492-5dc4-4b92-8523-9ca9008b3653";

        /// <summary>
        /// Status Id for Lodged And Awaiting Cancellation.
        /// </summary>
        internal const string LodgedAndAwaitingCancellation = "7fb60ce3-380a-4bac-90b9-9ca9008b79d7";

        /// <summary>
        /// Status Id for Accepted And Awaiting Cancellation.
        /// </summary>
        internal const string AcceptedAndAwaitingCancellation = "dbcc0aa1-574c-4b8b-b008-9ca9008b9a6b";

        /// <summary>
        /// Status Id for Lodged And Cancellation Refused.
        /// </summary>
        internal const string LodgedAndCancellationRefused = "104d920d-56c5-461e-ab66-9ca9008c0c73";

        /// <summary>
        /// Status Id for Accepted And Cancellation Refused.
        /// </summary>
        internal const string AcceptedAndCancellationRefused = "4af06e3f-9b4f-4eee-9ab8-9ca9008c1f8c";

        /// <summary>
        /// Status Id for an Accepted and Queried Lodgment Declaration.
        /// </summary>
        internal const string AcceptedAndQueried = "23b29eed-a9ca-4d3c-b850-9ca9008c7944";

        /// <summary>
        /// Status Id for an Inventory Failure.
        /// </summary>
        internal const string InventoryFailure = "80a486b0-3bd0-4b23-927a-9d6600955c6c";

        /// <summary>
        /// Regular expression for invalid characters.
        /// </summary>
        internal const string InvalidCharacterString = @"[().\-\@'"":;<>\[\]{}!£$%^&*_+#~/`¬?,]";

        /// <summary>
        /// Ampersand replacement.
        /// </summary>
        internal const string AmpersandReplacement = " AND ";

        /// <summary>
        /// This represents an invalid report name.
        /// </summary>
        internal const string CusresDummyReportName = "DTI-E2";

        /// <summary>
        /// The OriginShed element name.
        /// </summary>
        internal const string OriginShedElementName = "originShed";

        /// <summary>
        /// The OriginShedLocation element name.
        /// </summary>
        internal const string OriginShedLocationElementName = "originShedLocation";

        /// <summary>
        /// The AirWaybillPrefix element name.
        /// </summary>
        internal const string AirWaybillPrefixElementName = "airWaybillPrefix";

        /// <summary>
        /// The AirWaybillMaster element name.
        /// </summary>
        internal const string AirWaybillMasterElementName = "airWaybillMaster";

        /// <summary>
        /// The AirWaybillHouse element name.
        /// </summary>
        internal const string AirWaybillHouseElementName = "airWaybillHouse";

        /// <summary>
        /// The split reference element name.
        /// </summary>
        internal const string SplitReferenceElementName = "splitReference";

        /// <summary>
        /// The default attribute name for an xml element with only one attribute for the value.
        /// </summary>
        internal const string DefaultAttributeName = "value";

        /// <summary>
        /// The forced closure process uri stem.
        /// </summary>
        internal const string ClosureProcessUriStem = "process://ukcinv.cst.";

        /// <summary>
        /// The Process URI for the Exchange Arrival and Convert to Presentation Business Process.
        /// </summary>
        internal const string AssociationProcessUri = "process://ukcinv.eac.";

        /// <summary>
        /// The Process URI for the Exchange Arrival with Associations and Disassociate Business Process.
        /// </summary>
        internal const string DisAssociationProcessUri = "process://ukcinv.eacd.";

        /// <summary>
        /// The uk ctrl supression file name.
        /// </summary>
        internal const string UkctrlSuppressionFileName = "UkCtrlSuppression.xml";

        /// <summary>
        /// The suppressions node name.
        /// </summary>
        internal const string SuppressionNodeName = "codeToExclude";

        /// <summary>
        /// The code attribute name.
        /// </summary>
        internal const string CodeAttributeName = "code";

        /// <summary>
        /// The finalisation error suppression file name.
        /// </summary>
        internal const string FinalisationErrorSuppressionFileName = "FinalisationErrorSuppression.xml";

        /// <summary>
        /// The suppressed codes element name.
        /// </summary>
        internal const string SuppressedCodesElementName = "suppressedCodes";

        /// <summary>
        /// The code to suppress element name.
        /// </summary>
        internal const string CodeToSuppressElementName = "codeToSuppress";

        /// <summary>
        /// CCSUK Inventory Creation Job Task Key.
        /// </summary>
        internal const string CcsukInventoryTaskKey = "jobTask://imports.air.inventoryConsignment";

        /// <summary>
        /// Job Task Key for the Cusres Reqd job Task
        /// </summary>
        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";

        /// <summary>
        /// Job Task Key for the Cusres Reqd job Task
        /// </summary>
        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";

        /// <summary>
        /// Job Task Key for the Cusres Reqd job Task
        /// </summary>
        internal const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";

        /// <summary>
        /// Job Task Key for the Cusres Reqd job Task
        /// </summary>
        internal const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";

        /// <summary>
        /// Job Task Key for the Shipment job Task
        /// </summary>
        internal const string ShipmentTaskKey = "jobTask://shipment";

        /// <summary>
        /// Job Task Key for the Departure job Task
        /// </summary>
        internal const string DepTaskKey = "jobTask://dep.arriveGoods";

        /// <summary>
        /// Name of the constant used by finalisation to set and check cache items.
        /// </summary>
        internal const string FinalisationCacheName = "FinalisationManager";

        /// <summary>
        /// Indicator for the Mucr to be sent.
        /// </summary>
        internal const string MucrToBeSentCacheIndicator = "PROCESS";

        /// <summary>
        /// Indicator for the Mucr having been sent.
        /// </summary>
        internal const string MucrSentCacheIndicator = "PROCESSED";

        /// <summary>
        /// Name of the constant used by departure to set and check cache items.
        /// </summary>
        internal const string DepDepartureCacheName = "DepDepartureManager";

        /// <summary>
        /// Name of the constant used by p2 ERTS Inventory to set and check cache items.
        /// </summary>
        internal const string P5ErtsInventoryCacheName = "QuanebexServiceManager";

        /// <summary>
        /// ERTS PIMA address required at start of an FTA message destined for the agent [CCSUK_Air].
        /// </summary>
        internal const string CcsukErtsPimaAddressStart = "CUKAIR98";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry automatically cleared.
        /// </summary>
        internal const string EntryAutomaticallyCleared = "01";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared without amendment.
        /// </summary>
        internal const string EntryManuallyClearedWithoutAmendment = "03";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared after documentation query raised and satisfactorily answered, without amendment.
        /// </summary>
        internal const string EntryManuallyClearedAfterDocumentationQueryRaisedAndSatisfactorilyAnsweredWithoutAmendment = "04";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared after a voluntary amendment where the CIE change is not inventory linked.
        /// </summary>
        internal const string EntryManuallyClearedAfterVoluntaryAmendmentCieNonInventoryLinked = "13";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared after non-voluntary amendment.
        /// </summary>
        internal const string EntryManuallyClearedAfterNonVoluntaryAmendment = "15";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared with override of inventory check failure or where an inventory match is not established.
        /// </summary>
        internal const string EntryManuallyClearedWithOverrideOfInventoryCheckFailureOrWhereAnInventoryMatchIsNotEstablished = "21";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared after voluntary amendment not automatically authorised.
        /// </summary>
        internal const string EntryManuallyClearedAfterVoluntaryAmendmentNotAutomaticallyAuthorised = "23";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared following resolution of the first documentation query.
        /// </summary>
        internal const string EntryManuallyClearedFollowingResolutionOfTheFirstQuery = "33";

        /// <summary>
        /// Accpd CusresReceivedStatus Code:
        /// Entry manually cleared following resolution of the second or subsquant documentation query.
        /// </summary>
        internal const string EntryManuallyClearedFollowingResolutionOfTheSecondOrSubsequantQuery = "43";

        /// <summary>
        /// Name of the node containing the Object Id of declaration.
        /// </summary>
        internal const string ObjectIdElementName = "objectId";

        /// <summary>
        /// Name of the node containing the declarationUCR.
        /// </summary>
        internal const string DeclarationUcrElementName = "declarationUcr";

        /// <summary>
        /// Name of the element containing the declaration ucr part number.
        /// </summary>
        internal const string DeclarationUcrPartNumberElementName = "declarationUcrPartNumber";

        /// <summary>
        /// Name of the node containing the entry date.
        /// </summary>
        internal const string EntryDateElementName = "entryDate";

        /// <summary>
        /// Name of the node containing the customer's information
        /// </summary>
        internal const string CustomerInformationElementName = "customerInformation";

        /// <summary>
        /// Name of the node containing the declarant's details.
        /// </summary>
        internal const string DeclarantDetailsElementName = "declarantDetails";

        /// <summary>
        /// Name of the node containing the report type.
        /// </summary>
        internal const string ReportTypeElementName = "reportType";

        /// <summary>
        /// Name of the node containing the CISD recipient code.
        /// </summary>
        internal const string RecipientCodeElementName = "recipientCode";

        /// <summary>
        /// Name of the node containing the consignor's details.
        /// </summary>
        internal const string ConsignorDetailsElementName = "consignorDetails";

        /// <summary>
        /// Name of the node containing the consignee's details.
        /// </summary>
        internal const string ConsigneeDetailsElementName = "consigneeDetails";

        /// <summary>
        /// Name of the node attribute containing the trader identity.
        /// </summary>
        internal const string TraderIdentityAttributeName = "traderIdentity";

        /// <summary>
        /// Name of the node attribute containing the trader name.
        /// </summary>
        internal const string TraderNameAttributeName = "name";

        /// <summary>
        /// Name of the node attribute containing the report type code.
        /// </summary>
        internal const string ReportTypeCodeAttributeName = "code";

        /// <summary>
        /// Name of the node attribute containing the report type name.
        /// </summary>
        internal const string ReportTypeNameAttributeName = "name";

        /// <summary>
        /// Name of the node containing the custome's location where entry submitted EPU.
        /// </summary>
        internal const string CustomsLocationWhereEntrySubmittedEpuElementName = "customsLocationWhereEntrySubmittedEpu";

        /// <summary>
        /// Name of the node containing the entry number.
        /// </summary>
        internal const string EntryNumberElementName = "entryNumber";

        /// <summary>
        /// Name of the node containing the original message type.
        /// </summary>
        internal const string OriginalMessageTypeElementName = "originalMessageType";

        /// <summary>
        /// Name of the node containing the job reference.
        /// </summary>
        internal const string JobReferenceElementName = "jobReference";

        /// <summary>
        /// Name of the node containing the MasterUCR.
        /// </summary>
        internal const string MasterUcrElementName = "masterUcr";

        /// <summary>
        /// Name of the node containing the report owners.
        /// </summary>
        internal const string ReportOwnersElementName = "reportOwners";

        /// <summary>
        /// Name of the node containing the report owner.
        /// </summary>
        internal const string ReportOwnerElementName = "reportOwner";
        /// <summary>Helper constant for the xml character set container.</summary>
        public static string CharacterSetContainerName = "CharacterSetContainer";

        internal static string KilogramsWeightCode = "K";

    }

}
