/*
 * Wraps a remote inventory service client: each call maps domain entities to request DTOs with
 * mapper extensions, sends the request, checks the response, and maps returned DTOs back to domain
 * objects through the shared domain entities provider. All methods except UnlockEtfsInventory use
 * the same shape: log a debug line, call the client, and on any exception log an error and rethrow
 * the same exception. GetInventoryAndLock asks the server to lock the record it reads, and
 * UnlockEtfsInventory releases such a lock from a token. Where no token is given or the unlock
 * fails, the lock is left to the server's timeout. The release note methods create, fetch report
 * data for, and mark as printed a note built from an inventory record.
 */
using System;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;


using CYRETIX.Sequoia.Mpe.Common.Constants;

using CYRETIX.Sequoia.Server.Client.QuanebexService;

using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

namespace CYRETIX.Sequoia.Mpe.Common.Proxies
{
    public class QuanebexServiceProxy : IQuanebexServiceProxy
    {
        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type that reflection finds at
        /// type initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each proxy builds and owns its own client, bound to a fixed endpoint name, so every
        /// instance talks to the same configured endpoint.
        /// </summary>
        private readonly IQuanebexServiceClient m_RealClientProxy;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public QuanebexServiceProxy(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_RealClientProxy = new QuanebexServiceClient(EndpointNames.QuanebexServiceEndpoint);
        }

        /// <summary>
        /// Send QUANEBEX Update request to server
        /// Supply the entity to update and the lockingToken obtained when it was retrieved
        /// </summary>
        public void UpdateInventory(IQuanebexInventory inventoryRecordToUpdate, ILockToken lockingToken)
        {
            Logger.Debug("About to update ETFS inventory record with any changes.");

            try
            {
                var response = m_RealClientProxy.UpdateInventory(new UpdateInventoryRequest { QuanebexInventory = QuanebexInventoryDtoMapper.ToDto(inventoryRecordToUpdate) });
                // A false Saved flag is turned into an exception. The catch below then logs it and
                // rethrows it, so callers never get a failure result back, only an
                // InvalidOperationException.
                if (!response.Saved)
                {
                    throw new InvalidOperationException("The response indicates that the ETFS inventory could not be saved.");
                }
                Logger.Debug("ETFS inventory record updated with changes.");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update ETFS inventory").Exception(ex));
                // A bare throw keeps the original stack trace. Logging here means callers should
                // not log the same failure again.
                throw;
            }
        }
        /// <summary>
        /// Get a valid QUANEBEX record for the specified inventory ID (ie, QUANEBEX identifier)
        /// from the data warehouse, requesting that the record be locked.
        /// </summary>
        public SequoiaEntityDetail GetInventoryAndLock(Guid primaryKey)
        {
            Logger.Debug(x => x.Message("About to get ETFS inventory record with primary key {0}", primaryKey));

            try
            {
                // ShouldLock = true is what makes this a locking read, unlike a plain fetch.
                var response = m_RealClientProxy.GetInventory(new GetInventoryRequest
                    {
                        Id = primaryKey,
                        ShouldLock = true
                    });

                // A response without an inventory means the id matched nothing. The exception
                // raised here is caught below, logged and rethrown like a transport error.
                if (response.QuanebexInventory == null)
                {
                    throw new InvalidOperationException(string.Format("No entity found matching Id {0}", primaryKey));
                }

                Logger.Debug(x => x.Message("Got ETFS inventory record with primary key {0}", primaryKey));
                // Only ReturnedEntity is filled in. Any other members of SequoiaEntityDetail keep
                // their defaults.
                return new SequoiaEntityDetail
                           {
                               ReturnedEntity = response.QuanebexInventory.ToDomain(m_DomainEntitiesProvider)
                           };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to get ETFS inventory").Exception(ex));
                throw;
            }
        }

        public void UnlockEtfsInventory(ILockToken lockToken)
        {
            Logger.Debug(x => x.Message("About to unlock ETFS inventory record"));

            // A missing token returns early without calling the server. This method has no
            // try/catch, so client exceptions from the call below reach the caller without being
            // logged here.
            if (lockToken == null)
            {
                Logger.Info("No lock token passed in unlock an QUANEBEX record - this record will unlock when the timeout expires");
                return;
            }

            var unlockResult = m_RealClientProxy.UnlockInventory(new UnlockInventoryRequest { LockToken = lockToken.ToDto() });
            // A false status is only logged as a warning and does not throw, so a failed unlock
            // looks like a success to the caller.
            if (!unlockResult.UnlockStatus)
            {
                Logger.Warn("Unlock an QUANEBEX record failed; This record will unlock when the timeout expires");
                return;
            }
            Logger.Debug("Record unlocked.");
        }

        /// <summary>
        /// Create a release note based on the provided QUANEBEX record
        /// </summary>
        public IQuanebexReleaseNote CreateReleaseNote(IQuanebexInventory inventoryRecordToRelease)
        {
            Logger.Debug(x => x.Message("About to create release note"));
            try
            {
                var response = m_RealClientProxy.CreateReleaseNote(new CreateReleaseNoteRequest
                    {
                        QuanebexInventory = inventoryRecordToRelease.ToDto()
                    });

                // Unlike the other calls, a missing response or note gives null instead of an
                // exception, so callers must check for null.
                if (response == null || response.QuanebexReleaseNote == null)
                {
                    return null;
                }
                return response.QuanebexReleaseNote.ToDomain(m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create release note").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Get the release note report data
        /// </summary>
        public ReleaseNoteReportData GetReleaseNoteReportData(IQuanebexReleaseNote releaseNoteToPrint)
        {
            try
            {
                Logger.Debug(x => x.Message("About to generate the release note data for printing with id: {0}", releaseNoteToPrint.Id));
                var response = m_RealClientProxy.GetReleaseNoteReportData(new GetReleaseNoteReportDataRequest()
                {
                    QuanebexReleaseNote = releaseNoteToPrint.ToDto()
                });

                // Missing report data is treated as a failure and thrown. The catch logs it under
                // the release note creation message.
                if (response.ReleaseNoteReportData == null)
                {
                    throw new InvalidOperationException("No release note report data returned");
                }

                return response.ReleaseNoteReportData.ToDomain(m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create release note").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates the release note in QUANEBEX with
        /// the PrintedOn and hasBeenPrinted flags.
        /// </summary>
        public void UpdateReleaseNotePrinted(IQuanebexReleaseNote releaseNoteToUpdate)
        {
            try
            {
                Logger.Debug(x => x.Message("About to update the release note for PrintedOn and hasBeenPrinted with id: {0}", releaseNoteToUpdate.Id));

                // The response is not read. Only an exception from the client signals that the
                // printed flags were not stored.
                m_RealClientProxy.UpdateReleaseNotePrinted(new UpdateReleaseNoteRequest
                                                           	{
                                                           		QuanebexReleaseNote = releaseNoteToUpdate.ToDto()
                                                           	});
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create release note").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the server's Saved flag as it is. A false result is handed back to the caller,
        /// not turned into an exception as in UpdateInventory.
        /// </summary>
        public bool ArrivePreArrival(Guid primaryKey)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing request to arrive pre-arrival record with ID [{0}]", primaryKey));

                return m_RealClientProxy.UpdatePreArrivalArrivedStatus(
                    new UpdatePreArrivalToArrivedRequest
                        {
                            Id = primaryKey
                        }).Saved;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to arrive pre-arrival record with ID [{0}]", primaryKey).Exception(ex));
                throw;
            }
        }
    }
}
