/*
 * Reads and writes transit guarantees with their amounts, checks whether a guarantee reference is
 * already stored, creates movement guarantees and lists the items of a movement guarantee. Every
 * operation uses a PetaPoco database taken from m_DatabaseProvider. Data moves between the
 * interface types and the PetaPoco domain classes through ValueInjecter's InjectFrom, which copies
 * properties whose names and types match. The writes for one guarantee share one database and
 * Enlist scope, so the guarantee row and its amount rows go through the same connection. Failures
 * in the try-wrapped methods are logged and then rethrown, so callers still see the original
 * exception.
 */
using System.Collections.Generic;
using PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using Omu.ValueInjecter;
using CYRETIX.Common.Logging;
using System;
using System.Linq;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Builds one guarantee from a query whose rows join a guarantee to one amount each.
        /// PetaPoco splits every row into the two POCOs and calls the lambda once per row. The list
        /// that Fetch returns is dropped, because the result is built in the captured variable.
        /// Returns null when no row holds a guarantee with a non-empty id.
        /// </summary>
        INctsTransitGuaranteeData GetTransitGuarantee(Sql query)
        {
            INctsTransitGuaranteeData transitGuaranteeData = null;

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Fetch<TransitGuaranteePoco, TransitGuaranteeAmountPoco, TransitGuaranteePoco>(
                        (transitGuarantee, transitGuaranteeAmount) =>
                        {
                            // Only the first row with a non-empty guarantee id creates the result,
                            // and later rows only add amounts. Three rows of the same guarantee
                            // therefore give one object with three amounts.
                            if (transitGuaranteeData == null && transitGuarantee.TransitGuaranteeId != Guid.Empty)
                            {
                                transitGuaranteeData = new NctsTransitGuaranteeData
                                                           {
                                                               TransitGuaranteeAmounts =
                                                                   new List<INctsTransitGuaranteeAmountData>()
                                                           };

                                transitGuaranteeData.InjectFrom(transitGuarantee);
                            }

                            // A row whose amount part is null or has an empty id adds nothing, as
                            // when the guarantee has no amounts.
                            if (transitGuaranteeAmount != null && transitGuaranteeAmount.TransitGuaranteeAmountId != Guid.Empty)
                            {
                                var nctsTransitGuaranteeAmountData = new NctsTransitGuaranteeAmountData();

                                nctsTransitGuaranteeAmountData.InjectFrom(transitGuaranteeAmount);

                                // An amount read before any valid guarantee row has nowhere to go
                                // and is dropped. Amounts are not checked against the guarantee
                                // id, so if the query returned several guarantees, all their
                                // amounts would land on the first.
                                if (transitGuaranteeData != null)
                                    transitGuaranteeData.TransitGuaranteeAmounts.Add(
                                        nctsTransitGuaranteeAmountData);
                            }

                            // PetaPoco requires a return value from the callback, but it only
                            // fills the list that is discarded.
                            return transitGuarantee;
                        }, query);

                }

                return transitGuaranteeData;
            }
            catch (Exception
                ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured during GetNctsTransitGuarantee")
                                       .Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Updates the guarantee row from the argument, then calls DeleteTransitGuaranteeAmount
        /// with the guarantee id, then calls InsertTransitGuaranteeAmount for each amount of the
        /// argument. All three steps run inside the same database and Enlist scope.
        /// </summary>
        public INctsTransitGuaranteeData UpdateTransitGuarantee(INctsTransitGuaranteeData transitGuarantee)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var transitGuaranteeDomain = new TransitGuaranteePoco();
                    transitGuaranteeDomain.InjectFrom(transitGuarantee);

                    database.Update(transitGuaranteeDomain);

                    DeleteTransitGuaranteeAmount(database, transitGuarantee.TransitGuaranteeId);
                    // TransitGuaranteeAmounts must not be null here; an empty list writes no
                    // amount rows.
                    foreach (var amount in transitGuarantee.TransitGuaranteeAmounts)
                        InsertTransitGuaranteeAmount(database, amount);
                }

                // Returns the argument object itself; anything the update writes onto the POCO
                // copy is not copied back.
                return transitGuarantee;
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message(string.Format("An unexpeted error occured while trying to insert transitGuarantee[id:{0}]", transitGuarantee.TransitGuaranteeId)));
                throw;
            }
        }

        public INctsTransitGuaranteeData AddTransitGuarantee(INctsTransitGuaranteeData transitGuarantee)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var transitGuaranteeDomain = new TransitGuaranteePoco();
                    transitGuaranteeDomain.InjectFrom(transitGuarantee);

                    database.Insert(transitGuaranteeDomain);

                    foreach (var amount in transitGuarantee.TransitGuaranteeAmounts)
                        InsertTransitGuaranteeAmount(database, amount);
                }

                // As with the update, the argument itself is returned, and anything Insert writes
                // onto the POCO copy stays on that copy.
                return transitGuarantee;
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message(string.Format("An unexpeted error occured while trying to insert transitGuarantee[id:{0}]", transitGuarantee.TransitGuaranteeId)));
                throw;
            }
        }

        public bool IsExistingReference(string reference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // Counts the rows with the given reference, passed as parameter @0; any count
                // above zero means it exists, so two matching rows give true. This call has no
                // Enlist scope and no logging on failure.
                return database.ExecuteScalar<long>(
                    "SELECT Count(*) FROM [Ncts].[TransitGuarantee] WHERE GuaranteeReference=@0", reference) > 0L;
            }
        }

        public IMovementGuaranteeData CreateMovementGuarantee(IMovementGuaranteeData nctsMovementGuaranteeData)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var movementGuaranteeDomain = new MovementGuaranteePoco();
                    movementGuaranteeDomain.InjectFrom(nctsMovementGuaranteeData);
                    // The id is set before the insert so the same value both goes into the row and
                    // is used below to read that row back.
                    movementGuaranteeDomain.MovementGuaranteeId = GuidComb.NewComb();
                    Logger.Debug(x => x.Message("Abount to insert data in to Movement Guarantee table"));

                    database.Insert(movementGuaranteeDomain);
                                      
                    // The Reference is read back from the new row through FetchGuaranteeReference,
                    // which opens its own database. The argument gets whatever the stored row
                    // holds, followed by the new id and the status id. The argument is also the
                    // return value.
                    nctsMovementGuaranteeData.Reference = FetchGuaranteeReference(movementGuaranteeDomain.MovementGuaranteeId);
                    nctsMovementGuaranteeData.MovementGuaranteeId = movementGuaranteeDomain.MovementGuaranteeId;
                    nctsMovementGuaranteeData.MovementGuaranteeStatusId = movementGuaranteeDomain.MovementGuaranteeStatusId;
                }

                return nctsMovementGuaranteeData;
            }
            catch (Exception ex)
            {
                // The log carries only the exception message. Its id is whatever the argument held
                // at that point, because the new id is copied onto it only after the reference is
                // fetched.
                Logger.Error(x=>x.Message(string.Format("An unexpeted error occured while trying to insert Movement Guarantee[id:{0}]",nctsMovementGuaranteeData.MovementGuaranteeId),
                    ex.Message));
                throw;
            }

        }

        string FetchGuaranteeReference(Guid nctsMovementGuaranteeId)
        {
            Logger.Debug(x => x.Message("Getting computed reference from Movement Guarantee "));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var query = Sql.Builder
                               .Select("Reference")
                               .From("[Ncts].[MovementGuarantee]")
                               .Where("[MovementGuaranteeID] = @0", nctsMovementGuaranteeId);
                    
                    // Only the Reference column is selected, so the other POCO properties stay at
                    // their defaults. If no row has the id, FirstOrDefault gives null and reading
                    // Reference throws a NullReferenceException, which is logged and rethrown.
                    return database.FirstOrDefault<MovementGuaranteePoco>(query).Reference;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured during GetNctsTransitGuarantees")
                                        .Exception(ex));
                throw;
            }
        }

        public IList<IMovementGuaranteeItemData> GetMovementGuaranteeItemsAssociatedToMovementGuarantee(Guid movementGuaranteeId)
        {
            // The query is built before the try, so only the database work is covered by the error
            // log.
            var query = Sql.Builder
                .Select("*")
                .From("[Ncts].[MovementGuaranteeItem]")
                .Where("[MovementGuaranteeID] = @0", movementGuaranteeId);

            IList<MovementGuaranteeItemPoco> result;
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    result = database.Fetch<MovementGuaranteeItemPoco>(query);
                    var movementGuaranteeItemList = new List<IMovementGuaranteeItemData>();
                    // When there are no rows, an empty list is returned, never null.
                    if (result == null || !result.Any())
                    {
                        Logger.Debug(x => x.Message(string.Format("Database returned no Movement guarantee Items associated to MovementGuaratee: [{0}]", movementGuaranteeId)));
                        return movementGuaranteeItemList;
                    }

                    Logger.Debug(x => x.Message(string.Format("Database returned {0} Movement guarantee items associated to MovementGuaratee: [{1}]", result.Count,movementGuaranteeId)));
                    foreach (var movementGuarantee in result)
                    {
                        var movementGuaranteeItem = new MovementGuaranteeItemData();
                        movementGuaranteeItem.InjectFrom(movementGuarantee);
                        // InjectFrom fills the properties that match by name and type, so the two
                        // that don't are set by hand: AdditionalDutyPercentage comes from
                        // CvdPercent, and NetWeight is converted to decimal (12.5 becomes 12.5m).
                        movementGuaranteeItem.AdditionalDutyPercentage = movementGuarantee.CvdPercent;
                        if (movementGuarantee.NetWeight.HasValue)
                        {
                            // A null NetWeight leaves the item's NetWeight as the new
                            // MovementGuaranteeItemData has it.
                            movementGuaranteeItem.NetWeight = Convert.ToDecimal(movementGuarantee.NetWeight.Value);
                        }
                        movementGuaranteeItemList.Add(movementGuaranteeItem);
                    }
                    return movementGuaranteeItemList;
                    }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetMovementGuaranteeItemsAssociatedToMovementGuarantee invoked for MovementGuaranteeID: [{0}].",movementGuaranteeId))
                                        .Exception(ex));
                throw;
            }
        }
        
    }
}
