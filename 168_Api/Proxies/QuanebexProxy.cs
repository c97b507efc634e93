/*
 * Wraps two WCF service clients behind domain-level operations on inventory consignments.
 * m_QuanebexSpot reads and writes the records, and m_MpeServiceClient is asked to push a changed
 * record to the central inventory. Most write methods follow the same sequence: map the domain
 * entity to a DTO, call the record service, check the response, then assign the caller's
 * credential to the message-processing client and request a central update keyed by the record's
 * primary key. Validation faults become QuanebexValidationException and false Saved/Deleted flags
 * become QuanebexFailedSaveException. Other exceptions are logged and rethrown unchanged. Both
 * clients are created once per proxy and shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;

namespace CYRETIX.Sequoia.Api.Proxies
{
    public class QuanebexProxy : IQuanebexProxy
    {
        /// <summary>
        /// Static, so all proxy instances share one logger, keyed on the declaring type obtained
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Client for the record service; it performs the create, read, update, delete, split,
        /// consolidation and arrival calls.
        /// </summary>
        private readonly IQuanebexServiceClient m_QuanebexSpot;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Client for the message-processing service. Its Credential property is assigned just
        /// before each call made on behalf of a caller.
        /// </summary>
        private readonly QuanebexMessageProcessingServiceClient m_MpeServiceClient;

        /// <summary>
        /// Both clients are built from named endpoint configuration entries, so the application
        /// configuration must define both names before a proxy can be constructed.
        /// </summary>
        public QuanebexProxy( IDomainEntitiesProvider domainEntitiesProvider )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_QuanebexSpot = new QuanebexServiceClient( "endPointQuanebexServiceNetTcp" );
            m_MpeServiceClient = new QuanebexMessageProcessingServiceClient( "endPointQuanebexMessageProcessingNetTcp" );
        }

        /// <summary>
        /// Creates the record, then queues a central inventory update for the new ID and returns
        /// the created record as a domain entity.
        /// </summary>
        public IQuanebexInventory CreateQuanebexInventoryConsignment( IQuanebexInventory consignmentToCreate, ICredential credential )
        {
            try
            {
                Logger.
                    Debug( x => x.Message( "Invoking IQuanebexService to create Quanebex Inventory Consignment" ) );

                CreateQuanebexInventoryConsignmentResponse response;

                // The inner try wraps only the service call, so only its validation fault is
                // translated. The resulting QuanebexValidationException is then caught by the
                // outer catch, logged as an unexpected error and rethrown.
                try
                {
                    response = m_QuanebexSpot.
                        CreateQuanebexInventoryConsignment( new CreateQuanebexInventoryConsignmentRequest
                        {
                            QuanebexInventory = QuanebexInventoryDtoMapper.ToDto( consignmentToCreate )
                        } );
                }
                catch ( FaultException<QuanebexValidationFault> validationFault )
                {
                    throw new QuanebexValidationException { ErrorMessages = validationFault.Detail.ValidationErrors };
                }

                Logger.
                    Debug( x => x.
                        Message(
                        "QuanebexInventory created, ID [{0}]",
                        response.QuanebexInventory.QuanebexInventoryId ) );

                Logger.
                    Debug( x => x.Message( "Invoking IQuanebexMessageProcessingService to update central inventory" ) );

                // The central update uses the ID returned in the response, not any ID on
                // consignmentToCreate, so it targets the record the service actually stored.
                m_MpeServiceClient.Credential = credential;
                m_MpeServiceClient.
                    UpdateCentralInventory( new UpdateCentralInventoryRequest
                    {
                        PrimaryKeyOfRecordToSend = response.QuanebexInventory.QuanebexInventoryId
                    } );

                Logger.
                    Debug( x => x.Message( "Returning the created QuanebexInventory" ) );

                // Maps from the response rather than the input, so values assigned by the service,
                // such as the ID, appear in the returned entity.
                return QuanebexInventoryDtoMapper.ToDomain( response.QuanebexInventory, m_DomainEntitiesProvider );
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occurred when creating Quanebex inventory" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Unlike creation, this method does not translate validation faults; any fault from
        /// UpdateInventory reaches the general catch and is logged before being rethrown.
        /// </summary>
        public void UpdateQuanebexInventoryConsignment( IQuanebexInventory consignmentToUpdate, ICredential credential )
        {
            try
            {
                Logger.
                    Debug( x => x.
                        Message(
                        "Invoking IQuanebexService to update Quanebex Inventory Consignment ID [{0}]",
                        consignmentToUpdate.Id ) );

                UpdateInventoryResponse response =
                    m_QuanebexSpot.
                        UpdateInventory( new UpdateInventoryRequest
                        {
                            QuanebexInventory = QuanebexInventoryDtoMapper.ToDto( consignmentToUpdate )
                        } );

                Logger.
                    Debug( x => x.
                        Message(
                        "Returned from Invoking IQuanebexService to update Quanebex Inventory Consignment ID [{0}]",
                        consignmentToUpdate.Id ) );

                // A false Saved flag becomes a failed-save exception. The dedicated catch below
                // rethrows it without logging it as unexpected.
                if ( !response.Saved )
                {
                    var exception = new QuanebexFailedSaveException();

                    exception.ErrorMessages = new List<string>();
                    exception.ErrorMessages.Add( "Unable to save consignment" );

                    throw exception;
                }

                // Both timestamps and the cutoff are truncated to midnight, so the seven-day
                // comparison works on whole calendar days.
                DateTime? recentStatus1SetDate = GetDateFromDateTime( consignmentToUpdate.Status1Set );
                DateTime? recentCustomsSummaryTime = GetDateFromDateTime( consignmentToUpdate.CustomsSummaryTime );
                // Uses local time from DateTime.Now, so the cutoff depends on the server's time
                // zone.
                DateTime? sevenDaysBefore = GetDateFromDateTime( DateTime.Now.AddDays( -7 ) );

                // The central update is skipped only when both dates are known and both fall
                // before the cutoff. For example, if today is day 10, the cutoff is midnight of
                // day 3. Status1Set on day 2 and CustomsSummaryTime on day 1 skip the push.
                // Status1Set on day 3 satisfies >= and triggers it, and a missing date on either
                // field also triggers it.
                if ( !recentStatus1SetDate.HasValue || ( recentStatus1SetDate >= sevenDaysBefore ) || !recentCustomsSummaryTime.HasValue || ( recentCustomsSummaryTime >= sevenDaysBefore ) )
                {
                    Logger.
                        Debug( x => x.
                            Message(
                            "Invoking IQuanebexMessageProcessingService to update central inventory for Consignment ID [{0}]",
                            consignmentToUpdate.Id ) );

                    // The synchronous central update takes an entity identifier built by the
                    // provider rather than the bare primary key used elsewhere.
                    IEntityIdentifier identifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity( consignmentToUpdate );
                    
                    m_MpeServiceClient.Credential = credential;
                    m_MpeServiceClient.UpdateCentralInventorySync( identifier );
                }
            }
            catch ( QuanebexFailedSaveException )
            {
                // Rethrows failed saves untouched so they are not logged as unexpected errors.
                // This catch must stay before catch (Exception), or that clause would handle these
                // exceptions instead.
                throw;
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occured when updating an QUANEBEX inventory consignment" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Deletes an QUANEBEX consignment given it's primary key
        /// </summary>
        public void DeleteQuanebexInventoryConsignment( Guid primaryKey, ICredential credential )
        {
            // A false Deleted flag raises the same failed-save exception and message as a failed
            // update. With no dedicated catch here, it is logged as an unexpected error and then
            // rethrown.
            try
            {
                DeleteInventoryResponse response =
                    m_QuanebexSpot.
                        DeleteInventory( new DeleteInventoryRequest
                        {
                            Id = primaryKey
                        } );

                if ( !response.Deleted )
                {
                    var exception = new QuanebexFailedSaveException();

                    exception.ErrorMessages = new List<string>();
                    exception.ErrorMessages.Add( "Unable to save consignment" );

                    throw exception;
                }

                Logger.
                    Debug( x => x.
                        Message( "Invoking IQuanebexMessageProcessingService to update central inventory" ) );

                // Runs only after a confirmed delete and sends the deleted record's key to the
                // central inventory update.
                m_MpeServiceClient.Credential = credential;
                m_MpeServiceClient.
                    UpdateCentralInventory( new UpdateCentralInventoryRequest
                    {
                        PrimaryKeyOfRecordToSend = primaryKey
                    } );
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occured when deleting an QUANEBEX inventory consignment" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Reads without requesting a lock and returns null when the service finds no record,
        /// rather than throwing.
        /// </summary>
        public IQuanebexInventory GetQuanebexInventoryConsignment( Guid primaryKey )
        {
            try
            {
                GetInventoryResponse response =
                    m_QuanebexSpot.
                        GetInventory( new GetInventoryRequest
                        {
                            Id = primaryKey,
                            ShouldLock = false
                        } );

                if ( response.QuanebexInventory == null )
                    return null;

                IQuanebexInventory quanebexInventory = QuanebexInventoryDtoMapper.ToDomain( response.QuanebexInventory, m_DomainEntitiesProvider );

                return quanebexInventory;
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occured when fetching an QuaneBex inventory record" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Fetches an QUANEBEX inventory record given the Natural Key
        /// </summary>
        public IQuanebexInventory GetQuanebexInventoryConsignment( string prefix, string master, string house, string split, string shedCode, string location )
        {
            try
            {
                // Null house or split values are shown as empty strings only in this log message;
                // the request below passes them through unchanged.
                Logger.
                    Debug( x => x.
                        Message(
                        "Invoking IQuanebexService to lookup existing QUANEBEX record with ShedCode [{0}] Location [{1}] Prefix [{2}] Master [{3}] House [{4}] SRF [{5}]",
                        shedCode,
                        location,
                        prefix,
                        master,
                        string.IsNullOrEmpty( house ) ? string.Empty : house,
                        string.IsNullOrEmpty( split ) ? string.Empty : split ) );

                // Looks up by the combination of shed code, location and airwaybill prefix,
                // master, house and split reference. A null record in the response means no match.
                GetInventoryByNaturalKeyResponse response =
                    m_QuanebexSpot.
                        GetQuanebexInventoryByNaturalKey( new GetInventoryByNaturalKeyRequest
                        {
                            ShedCode = shedCode,
                            ShedLocation = location,
                            AirwaybillPrefix = prefix,
                            AirwaybillMaster = master,
                            AirwaybillHouse = house,
                            AirwaybillSplitReference = split
                        } );

                if ( response.QuanebexInventory == null )
                {
                    Logger.
                        Debug( x => x.
                            Message( "No matching record found" ) );

                    return null;
                }

                Logger.
                    Debug( x => x.
                        Message(
                        "Found QUANEBEX Inventory record ID [{0}]",
                        response.QuanebexInventory.QuanebexInventoryId ) );

                IQuanebexInventory quanebexInventory =
                    QuanebexInventoryDtoMapper.ToDomain( response.QuanebexInventory, m_DomainEntitiesProvider );

                return quanebexInventory;
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occured when fetching an QuaneBex inventory record" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// No try/catch, logging or credential assignment happens here, so failures propagate to
        /// the caller unlogged and the message-processing client is called without a credential
        /// being set in this method.
        /// </summary>
        public void UpdateCentralInventory( Guid primaryKey )
        {
            m_MpeServiceClient.
                UpdateCentralInventory( new UpdateCentralInventoryRequest
                {
                    PrimaryKeyOfRecordToSend = primaryKey
                } );
        }

        /// <summary>
        /// Sends the whole parent record to the service, which creates, updates or deletes its
        /// splits. Only one central update follows, keyed by the parent's ID, not one per split.
        /// </summary>
        public void MaintainSplitRecords( IQuanebexInventory parentQuanebexInventory, ICredential credential )
        {
            try
            {
                Logger.
                    Debug( x => x.Message( "Invoking IQuanebexService create / update / delete splits" ) );

                QuanebexInventoryDto quanebexInventoryDto = QuanebexInventoryDtoMapper.ToDto( parentQuanebexInventory );
                try
                {
                    // Only this call is wrapped for fault translation. The translated exception
                    // still passes through the outer catch, where it is logged and rethrown.
                    m_QuanebexSpot.MaintainSplits(new MaintainSplitsRequest{QuanebexInventoryToMaintain = quanebexInventoryDto});
                }
                catch (FaultException<QuanebexValidationFault> validationFault)
                {
                    throw new QuanebexValidationException{ErrorMessages = validationFault.Detail.ValidationErrors};
                }

                Logger.
                    Debug( x => x.Message( "Invoking IQuanebexMessageProcessingService to update central inventory" ) );

                // The credential is assigned only after MaintainSplits succeeds, so a validation
                // failure never reaches the message-processing client.
                m_MpeServiceClient.Credential = credential;
                m_MpeServiceClient.
                    UpdateCentralInventory( new UpdateCentralInventoryRequest
                    {
                        PrimaryKeyOfRecordToSend = parentQuanebexInventory.Id
                    } );
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occured when updating an QUANEBEX inventory consignment" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Converts a basic QUANEBEX inventory record to a consolidation record
        /// </summary>
        /// <param name="basicQuanebexInventory">The basic quanebex inventory record to convert</param>
        public void ConvertToConsolidation( IQuanebexInventory basicQuanebexInventory )
        {
            // Sends only the record's ID, and no central inventory update follows the conversion.
            try
            {
                Logger.
                    Debug( x => x.Message( "Invoking IQuanebexService to convert Quanebex Inventory Consignment to consolidation" ) );

                m_QuanebexSpot.
                    ConvertToConsolidation( new ConvertToConsolidationRequest
                    {
                        Id = basicQuanebexInventory.Id
                    } );
            }
            catch ( FaultException<QuanebexValidationFault> validationFault )
            {
                // Because the validation catch precedes catch (Exception), the translated
                // exception leaves this method without being logged.
                throw new QuanebexValidationException { ErrorMessages = validationFault.Detail.ValidationErrors };
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occurred when converting Quanebex inventory to consolidation" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Marks a pre-arrival record as arrived by ID. It sets no credential and sends no central
        /// inventory update.
        /// </summary>
        public void ArrivePreArriveRecord( IQuanebexInventory preArrivalRecord )
        {
            try
            {
                Logger.
                    Debug( x => x.
                        Message(
                        "Invoking IQuanebexService to update PreArrival status of consignment ID [{0}]",
                        preArrivalRecord.Id ) );

                UpdatePreArrivalToArrivedResponse response =
                    m_QuanebexSpot.
                        UpdatePreArrivalArrivedStatus( new UpdatePreArrivalToArrivedRequest
                        {
                            Id = preArrivalRecord.Id
                        } );

                // A false Saved flag raises a failed-save exception with an arrival-specific
                // message, which the following catch rethrows without logging.
                if ( !response.Saved )
                {
                    throw new QuanebexFailedSaveException
                    {
                        ErrorMessages = new List<string>
                        {
                            "Unable to arrive PreArrival consignment"
                        }
                    };
                }
            }
            catch ( QuanebexFailedSaveException )
            {
                throw;
            }
            catch ( Exception ex )
            {
                Logger.
                    Error( x => x.
                        Message( "An unexpected exception occured when updating an QUANEBEX inventory consignment" ).
                        Exception( ex ) );

                throw;
            }
        }

        /// <summary>
        /// Drops the time of day and keeps year, month and day, so 14:30 on any day becomes 00:00
        /// that same day. Null stays null. The new DateTime has Unspecified kind whatever kind the
        /// input had.
        /// </summary>
        private DateTime? GetDateFromDateTime( DateTime? dateTimeToCheck )
        {
            return null != dateTimeToCheck
                ? new DateTime( dateTimeToCheck.Value.Year, dateTimeToCheck.Value.Month, dateTimeToCheck.Value.Day )
                : (DateTime?)null;
        }
    }
}
