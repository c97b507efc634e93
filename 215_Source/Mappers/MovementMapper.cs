/*
 * Converts an NCTS movement from its domain form onto the persisted business object. References
 * such as the consignee, consignor, countries and transport mode are carried in the domain as
 * lookups. They are turned back into persisted rows by querying the movement's own
 * PersistenceManager for a matching key. Scalar values are then copied by property injection.
 * Afterwards a default status and status time are filled in where the injection left them empty.
 */
namespace CYRETIX.Sequoia.NctsService.Mappers
{
    using System;
    using System.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using System.Reflection;

    /// <summary>
    /// Holds no state apart from the shared logger, so one instance can map any number of
    /// movements.
    /// </summary>
    public class MovementMapper
    {
        /// <summary>
        /// The declaring type of the initialiser is MovementMapper, so log entries are tagged with
        /// this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only the lookups present on the domain object are resolved. A null reference leaves the
        /// business object's existing value in place, so it is not cleared.
        /// </summary>
        public void MapToBusinessObject(INctsMovement movementDomain, NctsMovement movementBusinessObject)
        {
            try
            {
                if (movementDomain.Consignee != null)
                {
                    // The query matches on the domain lookup's Id. A consignee with an unknown Id
                    // gets whatever GetEntity returns for no match.
                    movementBusinessObject.Consignee = GetConsigneeOrConsignor(movementDomain.Consignee.Id, movementBusinessObject.PersistenceManager);
                }

                if (movementDomain.Consignor != null)
                {
                    movementBusinessObject.Consignor = GetConsigneeOrConsignor(movementDomain.Consignor.Id, movementBusinessObject.PersistenceManager);
                }

                if (movementDomain.DestinationCountry != null)
                {
                    movementBusinessObject.DestinationCountry = GetCountry(movementDomain.DestinationCountry.IsoCode, movementBusinessObject.PersistenceManager);
                }

                if (movementDomain.TransportMode != null)
                {
                    movementBusinessObject.TransportMode = GetTransportMode(movementDomain.TransportMode.Code, movementBusinessObject.PersistenceManager);
                }

                if (movementDomain.TransportCountry != null)
                {
                    movementBusinessObject.TransportCountry = GetCountry(movementDomain.TransportCountry.IsoCode, movementBusinessObject.PersistenceManager);
                }

                if (movementDomain.DispatchCountry != null)
                {
                    movementBusinessObject.DispatchCountry = GetCountry(movementDomain.DispatchCountry.IsoCode, movementBusinessObject.PersistenceManager);
                }

                // The names differ (LocalReferenceNumber vs LocalReference), so this value has to
                // be copied by hand.
                movementBusinessObject.LocalReference = movementDomain.LocalReferenceNumber;
                
                // The status time is captured before injection because InjectFrom may overwrite it
                // with an empty value from the domain object.
                var originalStatusDateTime = movementBusinessObject.StatusDateTime;
                // InjectFrom copies each property whose name and type match. Reference properties
                // copied by hand above keep their values unless a same-named, same-typed domain
                // property exists.
                movementBusinessObject.InjectFrom(movementDomain);

                // A movement that has no status after injection starts as "transit movement
                // created".
                if (movementBusinessObject.NctsStatus.IsBusinessObjectNull())
                {
                    movementBusinessObject.NctsStatus = NctsStatusDataRow.TransitMovementCreated(movementBusinessObject.PersistenceManager);
                }

                // The time falls back first to the value held before injection, then to the local
                // current time. A new movement with no time anywhere is stamped with DateTime.Now.
                if (!movementBusinessObject.StatusDateTime.HasValue)
                {
                    movementBusinessObject.StatusDateTime = originalStatusDateTime ?? DateTime.Now;
                }

                // The enum is stored as its underlying integer value.
                movementBusinessObject.MovementType = (int)movementDomain.MovementType;
            }
            catch (Exception e)
            {
                Logger.Debug(string.Format("error mapping from domain to business objects. {0}", e.Message));  
                // Rethrowing with a bare throw keeps the original stack trace; the log entry only
                // adds the message.
                throw;
            }
        }

        /// <summary>
        /// The lookup is an equality query on the transport mode code, and GetEntity returns a
        /// single TransportMode.
        /// </summary>
        private TransportMode GetTransportMode(string transportModeCode,PersistenceManager persistenceManager)
        {
            var transportModeQuery = new RdbQuery(typeof (TransportMode), TransportModeDataRow.CodeEntityColumn, EntityQueryOp.EQ, transportModeCode);
            return persistenceManager.GetEntity<TransportMode>(transportModeQuery);
        }

        /// <summary>
        /// Countries are matched on ISO code, not on Id, unlike in PartyMapper.
        /// </summary>
        private Country GetCountry(string isoCode, PersistenceManager persistenceManager)
        {
            var coutryQuery = new RdbQuery(typeof(Country), CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, isoCode);
            return persistenceManager.GetEntity<Country>(coutryQuery);
        }

        /// <summary>
        /// Consignee and consignor are both Account rows, matched on AccountID.
        /// </summary>
        private Account GetConsigneeOrConsignor(Guid accountId, PersistenceManager persistenceManager)
        {
            var accountQuery = new RdbQuery(typeof(Account), AccountDataRow.AccountIDEntityColumn, EntityQueryOp.EQ, accountId);
            return persistenceManager.GetEntity<Account>(accountQuery);
        }
    }
}
