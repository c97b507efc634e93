/*
 * Changes the processing state of stock removal rows. One method marks a given set of removals as
 * finalised, with a finalisation time and movement reference number. The other detaches all
 * removals from a declaration and returns them to not processed. Both build a parameterised
 * UPDATE, run it on a database from m_DatabaseProvider while enlisted, and log the affected row
 * count. Any exception is logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using PetaPoco;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        public void SetFinalisedOnRemovals(IList<Guid> removalIds, DateTime finalisedTime, string movementReferenceNumber)
        {
            try
            {
                var rowsUpdated = 0;

                Logger.Debug(x => x.Message("Updating database to set {0} removals to a removal state of 'Finalised' for stockRemovalId(s): [{1}]", removalIds.Count, string.Join(", ", removalIds)));

                // All ids go into a single statement. PetaPoco expands the array bound to
                // @removalIdentities into one parameter per id, so the IN list grows with the size
                // of removalIds.
                const string updateSql = @"update [CustomsWarehouse].[StockRemoval]
                                                     set [RemovalStateID] = @stockRemovalState,
                                                     [ModifiedOn] = @modifiedOn,
                                                     [TimeFinalised] = @timeFinalised,
                                                     [MovementReferenceNumber] = @movementReferenceNumber
                                                     where [StockRemovalID] in (@removalIdentities)";

                // ModifiedOn is taken from the local clock at call time, while TimeFinalised is
                // the caller's value, so the two can differ.
                var parameters = new
                {
                    stockRemovalState = StockRemovalState.Finalised.ToId(),
                    modifiedOn = DateTime.Now,
                    timeFinalised = finalisedTime,
                    movementReferenceNumber,
                    removalIdentities = removalIds.Cast<object>().ToArray()
                };

                Logger.Debug(x => x.Message("Setting RemovalStateId to: [{0}], ModifiedOn to [{1}], for removalIds: [{2}]", parameters.stockRemovalState, parameters.modifiedOn, string.Join(", ", parameters.removalIdentities)));

                var query = Sql.Builder.Append(updateSql, parameters);

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.Debug(x => x.Message("Executing: [{0}]", query.SQL));

                    // Execute returns the number of rows changed. Ids that match no row are not
                    // counted, so rowsUpdated can be less than removalIds.Count without any error.
                    rowsUpdated = db.Execute(query);

                    Logger.Debug(x => x.Message("Updated {0} removals to removal state of 'Finalised'", rowsUpdated));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to update the removal state to 'Finalised' for removalId(s): [{0}]", string.Join(", ", removalIds)).Exception(ex));
                throw;
            }
        }

        public void UnlinkRemovalsFromDeclaration(IEntityIdentifier declarationIdentifier)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.Debug(p => p.Message("Unlinking declaration from stock removals in [CustomsWarehouse].[StockRemoval] with declarationId: [{0}]", declarationIdentifier.Id));

                    // Clears the declaration link and finalisation time and sets the state back to
                    // NotProcessed for every removal pointing at this declaration.
                    // MovementReferenceNumber is left as it is. If no row has this DeclarationID,
                    // nothing changes and no error is raised.
                    const string query = @"UPDATE [CustomsWarehouse].[StockRemoval]
                                                     SET DeclarationID = null, 
                                                         RemovalStateID = @removalState, 
                                                         TimeFinalised = null, 
                                                         ModifiedOn = @modifiedOn
                                                     WHERE DeclarationID = @declarationId";

                    // Named parameters are read from this anonymous object by property name, so
                    // each @name in the query must match a property here.
                    var parameters = new
                    {
                        removalState = StockRemovalState.NotProcessed.ToId(),
                        modifiedOn = DateTime.Now,
                        declarationId = declarationIdentifier.Id
                    };

                    Logger.Debug(p => p.Message("Setting RemovalStateId to: [{0}], ModifiedOn to [{1}], for DeclarationId: [{2}]", parameters.removalState, parameters.modifiedOn, parameters.declarationId));

                    var sql = global::PetaPoco.Sql.Builder.Append(query, parameters);

                    Logger.Debug(p => p.Message("Executing: [{0}]", sql.SQL));

                    var rowsUpdated = db.Execute(sql);

                    Logger.Debug(p => p.Message("{0} rows were updated in [CustomsWarehouse].[StockRemoval]", rowsUpdated));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to Unlink removals from DeclarationID: [{0}]", declarationIdentifier.Id).Exception(ex));
                throw;
            }
        }
    }
}
