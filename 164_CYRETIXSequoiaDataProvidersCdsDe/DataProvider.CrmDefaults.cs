/*
 * Stores and reads per-account CRM defaults for CDS declarations, lists deferment prefixes, and
 * reads a declaration's row version. Declaration loading and saving are handed to implementation
 * objects built fresh on each call. The two save methods are upserts keyed by AccountId: they find
 * an existing row, copy the incoming values onto it and keep its primary key, or insert a new row
 * with a GuidComb key. Each method opens its own database from m_DatabaseProvider and disposes it
 * before returning, so no connection state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation;

using Omu.ValueInjecter;

using PetaPoco;

using CYRETIX.Common.DataAccess.PetaPoco;

using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// For an existing account the branch references are replaced, not merged: all child rows
        /// for the parent key are deleted and the current BranchReferences are reinserted. If more
        /// than one row matches the AccountId, SingleOrDefault throws.
        /// </summary>
        public void SaveCrmCfspWarehouseDefault(ICdsCrmCfspWarehouseDefaultData cdsCrmCfspWarehouseDefaultData)
        {
            Logger.Debug(x => x.Message("Request received to SaveCrmCfspWarehouseDefault"));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                CdsCrmCfspWarehouseDefaultPoco poco =
                    database.SingleOrDefault<CdsCrmCfspWarehouseDefaultPoco>("Where AccountID = @0", cdsCrmCfspWarehouseDefaultData.AccountId);

                if (poco != null)
                {
                    // The stored key is written back onto the caller's data object, so after an
                    // update the caller holds the existing id.
                    cdsCrmCfspWarehouseDefaultData.CdsCrmCfspWarehouseDefaultId = poco.CrmCfspWarehouseDefaultId;

                    // InjectFrom only copies properties whose names and types match. The default
                    // warehouse fields have different names on the data object and the poco, so
                    // they are set by hand below.
                    poco.InjectFrom(cdsCrmCfspWarehouseDefaultData);

                    // The key is assigned again after the copy so the Update targets the existing
                    // row whatever InjectFrom set.
                    poco.CrmCfspWarehouseDefaultId = cdsCrmCfspWarehouseDefaultData.CdsCrmCfspWarehouseDefaultId;

                    //the default warehouse
                    poco.WarehouseIdentity         = cdsCrmCfspWarehouseDefaultData.DefaultWarehouseIdentity;

                    poco.WarehouseSite             = cdsCrmCfspWarehouseDefaultData.DefaultWarehouseSite;

                    Logger.Debug(x => x.Message("About to update CdsCrmDeclarationDefaultPoco with PK: [{0}]", cdsCrmCfspWarehouseDefaultData.CdsCrmCfspWarehouseDefaultId));

                    database.Update(poco);

                    // This runs after the Update in the same database scope, so the parent row
                    // exists before its children are rebuilt.
                    database.Delete<CdsCrmCfspWarehouseDefaultBranchReferencePoco>("WHERE CdsCrmCfspWarehouseDefaultID = @0", poco.CrmCfspWarehouseDefaultId);

                    InsertCustomerBranchReferences(cdsCrmCfspWarehouseDefaultData, poco, database);
                }
                else
                {
                    // The key is set before InjectFrom, and the data's key property has a
                    // different name, so the copy leaves this new key in place.
                    poco = new CdsCrmCfspWarehouseDefaultPoco { CrmCfspWarehouseDefaultId = GuidComb.NewComb() };
                    poco.InjectFrom(cdsCrmCfspWarehouseDefaultData);

                    //the default warehouse
                    poco.WarehouseIdentity = cdsCrmCfspWarehouseDefaultData.DefaultWarehouseIdentity;

                    poco.WarehouseSite = cdsCrmCfspWarehouseDefaultData.DefaultWarehouseSite;

                    Logger.Debug(x => x.Message(string.Format("About to Update CdsCrmCfspWarehouseDefaultPoco with PK: [{0}]", poco.CrmCfspWarehouseDefaultId)));

                    database.Insert(poco);

                    Logger.Debug(x => x.Message(string.Format("About to re-insert CdsCrmCfspWarehouseDefaultPoco with PK: [{0}]", poco.CrmCfspWarehouseDefaultId)));

                    database.Delete<CdsCrmCfspWarehouseDefaultBranchReferencePoco>("WHERE CdsCrmCfspWarehouseDefaultID = @0", poco.CrmCfspWarehouseDefaultId);

                    InsertCustomerBranchReferences(cdsCrmCfspWarehouseDefaultData, poco, database);
                }
            }
        }

        /// <summary>
        /// Inserts one child row for each entry in BranchReferences, linked by the parent's
        /// CrmCfspWarehouseDefaultId. An empty collection inserts nothing, and a null one throws in
        /// the foreach.
        /// </summary>
        private static void InsertCustomerBranchReferences(ICdsCrmCfspWarehouseDefaultData cdsCrmCfspWarehouseDefaultData, CdsCrmCfspWarehouseDefaultPoco poco, IDatabase database)
        {
            foreach (ICdsCrmCfspWarehouseDefaultBranchReferenceData defaultBranchReferenceData in cdsCrmCfspWarehouseDefaultData.BranchReferences)
            {
                CdsCrmCfspWarehouseDefaultBranchReferencePoco branchReferencePoco =
                    CreateCdsCrmCfspWarehouseDefaultBranchReferencePoco(poco.CrmCfspWarehouseDefaultId, defaultBranchReferenceData, false);

                Logger.Debug(x => x.Message(string.Format("About to insert CdsCrmCfspWarehouseDefaultBranchReferencePoco with PK: [{0}]", branchReferencePoco.CdsCrmCfspWarehouseDefaultBranchReferenceId)));
                
                database.Insert(branchReferencePoco);
            }
        }

        /// <summary>
        /// The update flag chooses between keeping the caller's branch reference id and generating
        /// a new GuidComb. The one call shown passes false, so every inserted row gets a new id.
        /// </summary>
        private static CdsCrmCfspWarehouseDefaultBranchReferencePoco CreateCdsCrmCfspWarehouseDefaultBranchReferencePoco(Guid crmCfspWarehouseDefaultId,
                                                                                                                        ICdsCrmCfspWarehouseDefaultBranchReferenceData defaultBranchReferenceData,
                                                                                                                        bool update)
        {
            return new CdsCrmCfspWarehouseDefaultBranchReferencePoco
            {
                CdsCrmCfspWarehouseDefaultId = crmCfspWarehouseDefaultId,
                CdsCrmCfspWarehouseDefaultBranchReferenceId = update ? defaultBranchReferenceData.CdsCrmCfspWarehouseDefaultBranchReferenceId : GuidComb.NewComb(),
                Code = defaultBranchReferenceData.Code,
                AccountId = defaultBranchReferenceData.AccountId
            };
        }
		
		/// <summary>
		/// Returns every deferment prefix row, because "WHERE 1 = 1" applies no filter. An empty
		/// table gives an empty list.
		/// </summary>
		public IList<ICdsDanPrefixData> GetDefermentPrefixes()
        {
            Logger.Debug(x => x.Message("Retrieving all CDS deferment prefixes"));

            IList<DanPrefixPoco> pocos;

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                pocos = database.Fetch<DanPrefixPoco>("WHERE 1 = 1");
            }

            // InjectFrom returns object, so each result is boxed as object and then cast back to
            // the interface type to build the list.
            return pocos.Select(poco => (object)new CdsDanPrefixData().InjectFrom(poco)).Cast<ICdsDanPrefixData>().ToList();
        }
        /// <summary>
        /// Uses the same upsert-by-AccountId pattern as the warehouse default, without any child
        /// rows.
        /// </summary>
        public void SaveCrmDeclarationDefault(ICdsCrmDeclarationDefaultData cdsCrmDeclarationDefaultData)
        {
            Logger.Debug(x => x.Message("Request received to SaveCrmDeclarationDefault"));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var poco = database.SingleOrDefault<CdsCrmDeclarationDefaultPoco>("WHERE [AccountID] = @0", cdsCrmDeclarationDefaultData.AccountId);

                if (poco != null)
                {
                    // On the update path the existing key is written back to the caller's data and
                    // reassigned after InjectFrom, as in SaveCrmCfspWarehouseDefault.
                    cdsCrmDeclarationDefaultData.CdsCrmDeclarationDefaultId = poco.CrmDeclarationDefaultId;

                    poco.InjectFrom(cdsCrmDeclarationDefaultData);

                    poco.CrmDeclarationDefaultId = cdsCrmDeclarationDefaultData.CdsCrmDeclarationDefaultId;

                    Logger.Debug(x => x.Message(string.Format("About to update CdsCrmDeclarationDefaultPoco with PK: [{0}]", poco.CrmDeclarationDefaultId)));

                    database.Update(poco);
                }
                else
                {
                    poco = new CdsCrmDeclarationDefaultPoco {CrmDeclarationDefaultId = GuidComb.NewComb()};
                    poco.InjectFrom(cdsCrmDeclarationDefaultData);
                    database.Insert(poco);
                }
            }
        }

        /// <summary>
        /// Returns the AccountID of the first row with IsDeclarant = 1, or null when none is
        /// flagged. The query has no ORDER BY, so if several rows are flagged the database decides
        /// which one comes back.
        /// </summary>
        public Guid? GetPrimaryDeclarantAccountId()
        {
            Logger.Debug(x => x.Message("Request received to GetPrimaryDeclarantAccountId"));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder.Select("[AccountID]")
                             .From("[Cds].[CdsCrmDeclarationDefault]")
                             .Where("[IsDeclarant] = 1");


                return database.FirstOrDefault<Guid?>(sql);
            }
        }


        /// <summary>
        /// Returns null instead of an empty object when the account has no row. The data instance
        /// created first is simply discarded on that path.
        /// </summary>
        public ICdsCrmDeclarationDefaultData GetCdsCrmDeclarationDefault(Guid accountId)
        {
            Logger.Debug(x => x.Message(string.Format("Request received to get cds crm declaration default for account id [{0}]", accountId)));

            ICdsCrmDeclarationDefaultData data = new CdsCrmDeclarationDefaultData();

            CdsCrmDeclarationDefaultPoco poco;
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                poco = database.SingleOrDefault<CdsCrmDeclarationDefaultPoco>("WHERE [AccountID] = @0", accountId);
            }

            if (null == poco)
            {
                Logger.Debug(x => x.Message(string.Format("Cds crm declaration default for account id [{0}] does not exist", accountId)));
                return null;
            }

            data.InjectFrom(poco);
            // The key is copied by hand because its property name differs between the poco and the
            // data object, so InjectFrom does not carry it.
            data.CdsCrmDeclarationDefaultId = poco.CrmDeclarationDefaultId;

            return data;
        }
        /// <summary>
        /// A new GetDeclarationImpl is built on each call and given the same database provider and
        /// mapper factory.
        /// </summary>
        public ICdsDeclarationData GetDeclaration(Guid declarationId)
        {
            return new GetDeclarationImpl(m_DatabaseProvider, m_MapperFactory).GetDeclaration(declarationId);
        }

        public ICdsDeclarationData GetOfflineAssociatedDeclarationByMovementReferenceNumber(string movementReferenceNumber)
        {
            return new GetDeclarationImpl(m_DatabaseProvider, m_MapperFactory).GetOfflineAssociatedDeclarationByMovementReferenceNumber(movementReferenceNumber);
        }

        /// <summary>
        /// Saving is handed to a new SaveDeclarationImpl per call, and its result object is passed
        /// back unchanged.
        /// </summary>
        public ISaveCdsDeclarationResultData SaveDeclaration(ICdsDeclarationData declarationData)
        {
            return new SaveDeclarationImpl(m_DatabaseProvider, m_MapperFactory).SaveDeclaration(declarationData);
        }

        /// <summary>
        /// Returns null when no declaration has this id.
        /// </summary>
        public int? GetRowVersionOfDeclaration(Guid declarationId)
        {
            Logger.Debug(x=> x.Message("Querying [Cds].[CdsDeclaration] for DeclarationID: [{0}]", declarationId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The global:: qualifier picks the library's PetaPoco namespace, since the
                // enclosing namespace also ends in PetaPoco.
                var sql = global::PetaPoco.Sql.Builder
                    .Select("[RowVersion]")
                    .From("[Cds].[CdsDeclaration]")
                    .Where("DeclarationID = @0", declarationId);

                return database.FirstOrDefault<int?>(sql);
            }
        }
    }
}
