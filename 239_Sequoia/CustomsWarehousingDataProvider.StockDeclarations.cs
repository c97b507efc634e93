/*
 * Creates, updates and reads stock declarations and their child rows. CreateStockDeclaration first
 * inserts the declaration row under a new key. It then inserts the header AI statements and, when
 * a CDS declaration id is present, an associated declaration followed by that record's additions
 * and deductions, all on one enlisted database. Each child insert takes its parent's newly
 * assigned key, so the parent must be inserted first. UpdateStockDeclaration overwrites an
 * existing row and fails when the row is missing. CreateStockDeclaration, UpdateStockDeclaration
 * and GetAssociatedStockDeclaration log any exception and rethrow it.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Returns null when no associated record exists for the declaration id. It throws when
        /// more than one matches, because SingleOrDefault is used. The result is built by injection
        /// plus three hand copies.
        /// </summary>
        IAssociatedStockDeclarationData GetAssociatedStockDeclaration(Guid stockDeclarationId)
        {
            IAssociatedStockDeclarationData assocDeclarationToReturn = null;
            
            try
            {
                Logger.Debug(x => x.Message(@"Getting Associated Stock Declaration data for stock declaration Id [{0}]", stockDeclarationId));

                // Opens and enlists its own database, so this read does not share a connection
                // with any caller.
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    AssociatedStockDeclarationPoco returnedAssocSd = database.SingleOrDefault<AssociatedStockDeclarationPoco>("WHERE [StockDeclarationID] = @0", stockDeclarationId);
                    if (returnedAssocSd == null)
                    {
                        Logger.Debug(x => x.Message("Associated Stock Declaration with stock declaration ID [{0}] not found", stockDeclarationId));
                    }
                    else
                    {
                        assocDeclarationToReturn = new AssociatedStockDeclarationData();
                        assocDeclarationToReturn.InjectFrom(returnedAssocSd);
                        // These three properties have different names on the row and on the data
                        // contract, so injection skips them. CreateAssociatedStockDeclaration
                        // copies the same three in the opposite direction.
                        assocDeclarationToReturn.DeliveryTermsLocode = returnedAssocSd.DeliveryTermsUnLocation;
                        assocDeclarationToReturn.FreightChargesCurrency = returnedAssocSd.FrieghtChargesCurrency;
                        assocDeclarationToReturn.MovementRefenceNumber = returnedAssocSd.MovementReferenceNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting associated sock declaration for stock declaration Id [{0}]", stockDeclarationId).Exception(ex));
                throw;
            }

            return assocDeclarationToReturn;
        }

        /// <summary>
        /// Inserts a new declaration and its children, and returns a data object built from the
        /// inserted row. Whatever StockDeclarationId the input carries is replaced by a new key.
        /// The child objects in the input are modified in place with their assigned keys and parent
        /// ids.
        /// </summary>
        public IStockDeclarationData CreateStockDeclaration(IStockDeclarationData stockDeclaration)
        {
            Logger.Debug("Creating new CustomsWarehousing StockDeclaration");
            IStockDeclarationData dataToReturn;

            try
            {
                var newStockDeclarationPoco = new StockDeclarationPoco();
                newStockDeclarationPoco.InjectFrom(stockDeclaration);
                // Assigned after injection, so any id copied from the input is overwritten.
                newStockDeclarationPoco.StockDeclarationId = GuidComb.NewComb();

                // Only the consignor party's id is stored on the row. With no consignor this step
                // is skipped.
                if (stockDeclaration.Consignor != null)
                {
                    newStockDeclarationPoco.ConsignorId = stockDeclaration.Consignor.StockPartyId;
                }
                
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    Logger.Debug(x => x.Message("Inserting new StockDeclaration with ID [{0}], StockHeader ID [{1}] into database",
                        newStockDeclarationPoco.StockDeclarationId, newStockDeclarationPoco.StockHeaderId));
                    
                    // The declaration row has to exist before the children below are inserted,
                    // because each child carries this row's id.
                    database.Insert(newStockDeclarationPoco);

                    dataToReturn = new StockDeclarationData();
                    dataToReturn.InjectFrom(newStockDeclarationPoco);
                    // Set explicitly so the returned object carries the generated key.
                    dataToReturn.StockDeclarationId = newStockDeclarationPoco.StockDeclarationId;

                    // The returned object is filled only from the inserted row. The children
                    // written below are not added to it.
                    if (stockDeclaration.AiStatements != null)
                        CreateAiStatements(stockDeclaration, newStockDeclarationPoco, database);

                    if (stockDeclaration.AssociatedStockDeclarationData != null)
                    {
                        // An associated declaration is written only when at least one of the two
                        // CDS declaration ids is set. Otherwise the supplied associated data,
                        // including its additions and deductions, is not written at all.
                        if (stockDeclaration.AssociatedStockDeclarationData.CdsDeclarationId != null
                            || stockDeclaration.AssociatedStockDeclarationData.CdsOfflineImportDeclarationId != null)
                            CreateAssociatedStockDeclaration(stockDeclaration.AssociatedStockDeclarationData,
                                                    newStockDeclarationPoco,
                                                    database);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while creating new CustomsWarehousing StockDeclaration.").Exception(ex));
                throw;
            }

            return dataToReturn;
        }

        /// <summary>
        /// Inserts one row per header AI statement. A non-empty key supplied by the caller is kept,
        /// and Guid.Empty gets a new key. Each statement object is updated with its key and parent
        /// id before being injected into the row, so the caller's list reflects what was stored.
        /// </summary>
        static void CreateAiStatements(IStockDeclarationData stockDeclaration, StockDeclarationPoco newStockDeclarationPoco, IDatabase database)
        {
            foreach (var aiStatement in stockDeclaration.AiStatements)
            {
                Guid primaryKey = aiStatement.StockDeclarationHeaderAiStatementId == Guid.Empty
                                    ? GuidComb.NewComb()
                                    : aiStatement.StockDeclarationHeaderAiStatementId;

                aiStatement.StockDeclarationHeaderAiStatementId = primaryKey;
                aiStatement.StockDeclarationId = newStockDeclarationPoco.StockDeclarationId;

                Logger.Debug(x => x.Message("Creating Stock DeclarationHeader AiStatement with pk [{0}] and DeclarationId [{1}]", primaryKey, newStockDeclarationPoco.StockDeclarationId));

                var aiStatementPoco = new StockDeclarationHeaderAiStatementPoco()
                                          .InjectFrom(aiStatement);
                database.Insert(aiStatementPoco);
            }
        }

        /// <summary>
        /// Keys and links the associated declaration the same way as the AI statements. It copies
        /// four properties by hand after injection, inserts the row, and only then writes the
        /// additions and deductions.
        /// </summary>
        static void CreateAssociatedStockDeclaration(IAssociatedStockDeclarationData associatedStockDeclaration, StockDeclarationPoco newStockDeclarationPoco, IDatabase database)
        {
            Guid primaryKey = associatedStockDeclaration.AssociatedStockDeclarationId == Guid.Empty
                                ? GuidComb.NewComb()
                                : associatedStockDeclaration.AssociatedStockDeclarationId;

            associatedStockDeclaration.AssociatedStockDeclarationId = primaryKey;
            associatedStockDeclaration.StockDeclarationId = newStockDeclarationPoco.StockDeclarationId;

            Logger.Debug(x => x.Message("Creating Stock DeclarationHeader AssociatedStockDeclaration with pk [{0}] and DeclarationId [{1}]", primaryKey, newStockDeclarationPoco.StockDeclarationId));

            var associatedStockDeclarationPoco = new AssociatedStockDeclarationPoco();
            associatedStockDeclarationPoco.InjectFrom(associatedStockDeclaration);

            // These are copied by hand because injection does not carry them. The first three have
            // different names on the row and on the data contract.
            associatedStockDeclarationPoco.MovementReferenceNumber = associatedStockDeclaration.MovementRefenceNumber;
            associatedStockDeclarationPoco.FrieghtChargesCurrency = associatedStockDeclaration.FreightChargesCurrency;
            associatedStockDeclarationPoco.DeliveryTermsUnLocation = associatedStockDeclaration.DeliveryTermsLocode;
            associatedStockDeclarationPoco.ApportionmentMode = associatedStockDeclaration.ApportionmentMode;

            database.Insert(associatedStockDeclarationPoco);

            // Additions and deductions reference the associated row's id, so they must be inserted
            // after that row.
            if (associatedStockDeclaration.AdditionsDeductions != null)
                CreateAdditionsDeductions(associatedStockDeclaration, associatedStockDeclarationPoco, database);
        }

        /// <summary>
        /// Gives each addition or deduction either its own non-empty key or a new one. It then
        /// points the item at the associated declaration's id, read from the inserted row, which
        /// equals the key set in CreateAssociatedStockDeclaration. The input objects are updated in
        /// place before they are injected and inserted.
        /// </summary>
        static void CreateAdditionsDeductions(IAssociatedStockDeclarationData associatedStockDeclaration, AssociatedStockDeclarationPoco newAssociatedStockDeclarationPoco, IDatabase database)
        {
            foreach (var additionDeduction in associatedStockDeclaration.AdditionsDeductions)
            {
                Guid primaryKey = additionDeduction.StockDeclarationAdditionsDeductionsId == Guid.Empty
                                    ? GuidComb.NewComb()
                                    : additionDeduction.StockDeclarationAdditionsDeductionsId;

                additionDeduction.StockDeclarationAdditionsDeductionsId = primaryKey;
                additionDeduction.AssociatedStockDeclarationId = newAssociatedStockDeclarationPoco.AssociatedStockDeclarationId;

                Logger.Debug(x => x.Message("Creating Associated Stock Declaration Addition Deduction with pk [{0}] and AssociatedStockDeclarationId [{1}]", primaryKey, newAssociatedStockDeclarationPoco.AssociatedStockDeclarationId));

                var associatedStockDeclarationPoco = new StockDeclarationAdditionsDeductionsPoco()
                                    .InjectFrom(additionDeduction);
                database.Insert(associatedStockDeclarationPoco);
            }
        }

        /// <summary>
        /// Loads the row by StockDeclarationId and overwrites every property the input shares with
        /// it by name and type, then saves the row. Properties on the row that the input does not
        /// carry keep their stored values.
        /// </summary>
        public void UpdateStockDeclaration(IStockDeclarationData stockDeclaration)
        {
            Logger.Debug(x => x.Message("Updating CustomsWarehousing StockDeclaration for ID [{0}]", stockDeclaration.StockDeclarationId));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var stockDeclarationToUpdate = database.SingleOrDefault<StockDeclarationPoco>("WHERE [StockDeclarationID] = @0", stockDeclaration.StockDeclarationId);

                    if (stockDeclarationToUpdate == null)
                    {
                        // A missing row is an error, not a no-op. The catch below logs this
                        // exception and rethrows it.
                        throw new InvalidOperationException(string.Format("StockDeclaration with ID [{0}] does not exist.",
                        stockDeclaration.StockDeclarationId));
                    }

                    stockDeclarationToUpdate.InjectFrom(stockDeclaration);

                    // Skipped when Consignor is null, so a null consignor does not clear
                    // ConsignorId through this assignment.
                    if (stockDeclaration.Consignor != null)
                    {
                        stockDeclarationToUpdate.ConsignorId = stockDeclaration.Consignor.StockPartyId;
                    }

                    database.Update(stockDeclarationToUpdate);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while updating CustomsWarehousing StockDeclaration for ID [{0}]", stockDeclaration.StockDeclarationId).Exception(ex));
                throw;
            }
        }
    }
}
