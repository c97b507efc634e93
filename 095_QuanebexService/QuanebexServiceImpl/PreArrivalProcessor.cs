/*
 * Turns a stored pre-arrival inventory record, and each of its subordinate records, into arrived
 * records and then saves them. The record is loaded from the data provider, and SetArrived changes
 * each record in memory using one shared arrival date. The whole graph is then mapped back to a
 * DTO and passed to InventoryUpdateProcessor with no lock token, so that processor takes and
 * releases its own cache lock. Any record that is not a pre-arrival stops the call with an
 * InvalidOperationException before anything is saved.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.QuanebexService.Constants;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

namespace CYRETIX.Sequoia.QuanebexService.QuanebexServiceImpl
{
    internal class PreArrivalProcessor
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public bool UpdatePreArrivalArrivedStatus(Guid quanebexInventoryId, IQuanebexDataProvider dataProvider, IDataCache cache, IDomainEntitiesProvider domainEntitiesProvider)
        {
            Logger.Debug(x => x.Message(@"Updating PreArrival ID [{0}]", quanebexInventoryId));

            // Get existing record
            var quanebexInventory = dataProvider.GetQuanebexInventory(quanebexInventoryId);

            if (quanebexInventory.IsPreArrival == false) throw new InvalidOperationException("It is not possible to arrive this record as it is not a pre-arrival");

            // Determine arrived date
            DateTime dateOfArrival;
            // Only the parent's P5ArrivalDate is read. When it is set, the parent and every
            // subordinate get that same FlightDate, even if a subordinate carries its own P5 date.
            if (quanebexInventory.P5ArrivalDate.HasValue)
            {
                Logger.Debug(@"Using arrival date specified in P5 message to arrive...");
                dateOfArrival = quanebexInventory.P5ArrivalDate.Value;
            }
            else
            {
                // This is local server time, not UTC. It is taken once here, so every record in
                // the graph gets the same value.
                dateOfArrival = DateTime.Now;
                Logger.Debug(@"Using current date/time to arrive...");
            }

            SetArrived(quanebexInventory, dateOfArrival);

            // Deal with subordinate consignments
            foreach (var subordinateRecord in quanebexInventory.SubordinateRecords)
            {
                // When this throws, the parent has already been changed in memory, but nothing is
                // saved because the save comes after the loop.
                if (subordinateRecord.IsPreArrival == false) throw new InvalidOperationException("It is not possible to arrive this record as it is not a pre-arrival");

                SetArrived(subordinateRecord, dateOfArrival);
            }

            // Save using core update
            Logger.Debug(x => x.Message(@"Invoking UpdateInventory...."));
            // The null lock token makes UpdateInventory acquire and release its own lock on this
            // ID around the save.
            var updated = new InventoryUpdateProcessor().UpdateInventory(QuanebexInventoryDtoMapper.ToDto(quanebexInventory), null, cache, domainEntitiesProvider, dataProvider);

            Logger.Debug(x => x.Message(@"Finished updating record, returning response indicating Saved = [{0}]", updated));

            return updated;
        }

        /// <summary>
        /// Only the three pre-arrival categories are changed. Any other category, such as
        /// FreightOnlyConsignment, is kept as it is, while the status is always set to
        /// ConsignmentCreated.
        /// </summary>
        private void SetArrived(IQuanebexInventory inventoryRecord, DateTime dateOfArrival)
        {
            Logger.Debug(x => x.Message(@"Setting FlightDate for inventory ID [{0}] to [{1}]", inventoryRecord, dateOfArrival.ToShortDateString()));
            Logger.Debug(x => x.Message(@"Setting IsPreArrival to false"));
            Logger.Debug(x => x.Message(@"Setting DataModified to true"));

            inventoryRecord.FlightDate = dateOfArrival;
            inventoryRecord.IsPreArrival = false;
            inventoryRecord.DataModified = true;

            // Deal with consignment categories
            if (inventoryRecord.ConsignmentCategoryId == new Guid(ConsignmentCategory.PreArrivalBasicConsignment))
            {
                // Each branch parses both GUID strings and compares Guid values, so the letter
                // case of the constants does not affect the match.
                Logger.Debug(x => x.Message(@"Setting ConsignmentCategoryId to BasicConsignment"));
                inventoryRecord.ConsignmentCategoryId = new Guid(ConsignmentCategory.BasicConsignment);
            }
            else if (inventoryRecord.ConsignmentCategoryId == new Guid(ConsignmentCategory.PreArrivalMasterConsignment))
            {
                Logger.Debug(x => x.Message(@"Setting ConsignmentCategoryId to MasterConsignment"));
                inventoryRecord.ConsignmentCategoryId = new Guid(ConsignmentCategory.MasterConsignment);
            }
            else if (inventoryRecord.ConsignmentCategoryId == new Guid(ConsignmentCategory.PreArrivalHouseConsignment))
            {
                Logger.Debug(x => x.Message(@"Setting ConsignmentCategoryId to HouseConsignment"));
                inventoryRecord.ConsignmentCategoryId = new Guid(ConsignmentCategory.HouseConsignment);
            }

            Logger.Debug(x => x.Message(@"Setting QuanebexInventoryStatusId to ConsignmentCreated"));
            // Set after the category branches, so it applies whether or not the category matched
            // one of the three pre-arrival values.
            inventoryRecord.QuanebexInventoryStatusId = new Guid(QuanebexInventoryStatus.ConsignmentCreated);
        }
    }
}
