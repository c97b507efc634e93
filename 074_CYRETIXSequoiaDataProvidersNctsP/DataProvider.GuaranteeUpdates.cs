/*
 * Reads and writes NCTS guarantee records through PetaPoco, with each public method opening and
 * disposing its own database from m_DatabaseProvider, logging any exception and rethrowing it
 * unchanged. Movement guarantee items are removed by parent ID in one method.
 * UpdateMovementGuarantee overwrites the parent row and then inserts the supplied items, leaving
 * existing item rows untouched. Transit guarantees are read with their amounts folded into one
 * object per guarantee. The private amount helpers run on a database the caller passes in, so they
 * share that caller's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Deletes every item row whose MovementGuaranteeID matches; when no rows match, the
        /// statement simply affects zero rows and no error is raised.
        /// </summary>
        public void DeleteMovementGuaranteeItemsAssociatedToMovementGuarantee(Guid movementGuaranteeId)
        {
            Logger.Debug(x => x.Message("Deleting all Movement Guarantee Items associated with Movement Guarantee ID: {0}", movementGuaranteeId));

            try
            {
                var deleteSql = Sql.Builder
                    .Append("DELETE FROM [Ncts].[MovementGuaranteeItem]")
                    .Where("[MovementGuaranteeID] = @0", movementGuaranteeId);
                
                using (var database = m_DatabaseProvider.GetDatabase())
                    database.Execute(deleteSql);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred deleting Movement Guarantee Items associated with Movement Guarantee ID: {0}", movementGuaranteeId).Exception(ex));
                throw;
            }
        }

        public void UpdateMovementGuarantee(IMovementGuaranteeData movementGuarantee, IList<IMovementGuaranteeItemData> associatedItems)
        {
            Logger.Debug(x => x.Message("Updating Movement Guarantee record with ID: {0}", movementGuarantee.MovementGuaranteeId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Single throws when no row matches, so an unknown ID ends in the catch block
                    // before anything is written.
                    var movementGuaranteePoco = database
                        .Single<MovementGuaranteePoco>("WHERE [MovementGuaranteeID] = @0", movementGuarantee.MovementGuaranteeId);

                    // InjectFrom copies properties that match by name, so poco columns with no
                    // counterpart keep the values just loaded from the database.
                    movementGuaranteePoco.InjectFrom(movementGuarantee);

                    database.Update(movementGuaranteePoco);

                    // Each item is inserted as a new row; nothing here removes or updates item
                    // rows already stored for this guarantee. A null list throws inside the try
                    // and is logged and rethrown.
                    foreach (var movementGuaranteeItem in associatedItems)
                    {
                        var movementGuaranteeItemPoco = new MovementGuaranteeItemPoco();

                        movementGuaranteeItemPoco.InjectFrom(movementGuaranteeItem);

                        // The source and target names differ, so injection cannot match this
                        // property and it is copied by hand.
                        movementGuaranteeItemPoco.CvdPercent = movementGuaranteeItem.AdditionalDutyPercentage;
                        // When NetWeight is null no conversion runs, and the poco keeps whatever
                        // value it held after injection.
                        if (movementGuaranteeItem.NetWeight.HasValue)
                        {
                            movementGuaranteeItemPoco.NetWeight = Convert.ToDouble(movementGuaranteeItem.NetWeight.Value);
                        }

                        database.Insert(movementGuaranteeItemPoco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred updating Movement Guarantee record with ID: {0}", movementGuarantee.MovementGuaranteeId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Runs on the caller's database rather than opening its own.
        /// </summary>
        private void InsertTransitGuaranteeAmount(IDatabase database, INctsTransitGuaranteeAmountData amountData)
        {
            var petaPoco = new TransitGuaranteeAmountPoco();
            // The new comb ID is written onto the caller's object before injection, so the caller
            // can see the generated key afterwards.
            amountData.TransitGuaranteeAmountId = GuidComb.NewComb();
            petaPoco.InjectFrom(amountData);
            database.Insert(petaPoco);
        }

        /// <summary>
        /// Removes all amount rows for the transit guarantee in one statement.
        /// </summary>
        private void DeleteTransitGuaranteeAmount(IDatabase database, Guid transitGuaranteeId)
        {
            var query = Sql.Builder
                .Append("DELETE FROM [Ncts].[TransitGuaranteeAmount]")
                .Where("TransitGuaranteeId = @0", transitGuaranteeId);

            database.Execute(query);
        }

		public IList<INctsTransitGuaranteeData> GetNctsTransitGuarantees()
		{
			try
			{
				Logger.Debug(x => x.Message("Processing request to GetNctsTransitGuarantees"));

				// The left join keeps guarantees that have no amounts and returns one row per
				// amount. For example, a guarantee with three amounts comes back as three rows.
				var query = Sql.Builder
					.Select("[TG].*, [TGA].*")
					.From("[Ncts].[TransitGuarantee] [TG]")
					.LeftJoin("[Ncts].[TransitGuaranteeAmount] [TGA]")
					.On("[TGA].[TransitGuaranteeID] = [TG].[TransitGuaranteeID]");

				IList<INctsTransitGuaranteeData> transitGuaranteeDataList = new List<INctsTransitGuaranteeData>();

				using (var database = m_DatabaseProvider.GetDatabase())
					using (database.Enlist())
						database.Fetch<TransitGuaranteePoco, TransitGuaranteeAmountPoco, TransitGuaranteePoco>((transitGuaranteePoco, transitGuaranteeAmountPoco) =>
							{
								// A linear search groups the rows. In the three-amount example,
								// the first row creates the entry and the next two find it and
								// only add their amount.
								var nctsTransitGuaranteeData = transitGuaranteeDataList.FirstOrDefault(x => x.TransitGuaranteeId == transitGuaranteePoco.TransitGuaranteeId);

								if (nctsTransitGuaranteeData == null)
								{
									nctsTransitGuaranteeData = new NctsTransitGuaranteeData
									{
										TransitGuaranteeAmounts = new List<INctsTransitGuaranteeAmountData>()
									};

									nctsTransitGuaranteeData.InjectFrom(transitGuaranteePoco);

									transitGuaranteeDataList.Add(nctsTransitGuaranteeData);
								}

								// For a guarantee without amounts, the joined side may arrive as
								// null or as an empty poco with an empty ID, and both cases are
								// skipped so no blank amount is added.
								if (transitGuaranteeAmountPoco != null 
									&& transitGuaranteeAmountPoco.TransitGuaranteeAmountId != Guid.Empty)
								{
									INctsTransitGuaranteeAmountData nctsTransitGuaranteeAmountData = new NctsTransitGuaranteeAmountData();
									nctsTransitGuaranteeAmountData.InjectFrom(transitGuaranteeAmountPoco);

									if (nctsTransitGuaranteeData != null)
									{
										nctsTransitGuaranteeData.TransitGuaranteeAmounts.Add(nctsTransitGuaranteeAmountData);
									}
								}

								return transitGuaranteePoco;
							}, query);

				return transitGuaranteeDataList;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured during GetNctsTransitGuarantees").Exception(ex));
				throw;
			}
		}

        public IList<IProfileGuaranteeData> GetConfiguredGuaranteeReferences()
        {
          Logger.Debug(x => x.Message("Getting all unique Guarantee Reference numbers and Profile Description stored against NCTS Profile Guarantee records"));

          try
          {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
              // The inner join keeps only guarantee rows that have a matching profile. The query
              // itself applies no DISTINCT.
              var query = Sql.Builder
                .Select("GuaranteeReferenceNumber, ProfileDescription")
                .From("[Ncts].[NctsProfileGuarantee]")
                .InnerJoin("[Ncts].[NctsProfile]").On("[NctsProfileGuarantee].[NctsProfileID] = [NctsProfile].[NctsProfileID]");

              Logger.Debug(x => x.Message("Executing query [{0}]", query.SQL));

              var results = database.Fetch<ProfileGuaranteePoco>(query);
              var data = new List<IProfileGuaranteeData>();
              foreach (var result in results)
              {
                // Builds one data object per fetched row, keeping the order the query returned.
                data.Add(new ProfileGuaranteeData
                           {
                             GuaranteeReference = result.GuaranteeReference,
                             ProfileDescription = result.ProfileDescription
                           });
              }
              return data;
            }
          }
          catch (Exception ex)
          {
            Logger.Error(x => x.Message("An unexpected exception occured during GetConfiguredGuaranteeReferences").Exception(ex));
            throw;
          }
        }
    }
}
