/*
 * Persists CDS declarations and declaration templates, each as a header row plus child item rows
 * whose bodies are stored as minimal JSON. Both public entry points open one database, enter its
 * Enlist scope, and choose between two paths. When the supplied id is non-empty and a row with
 * that id exists, the header is overwritten in place with its RowVersion raised by one, and the
 * children are reconciled against the stored rows by id: matches are updated, missing ones deleted
 * and new ones inserted. Otherwise a fresh header with RowVersion 0 is inserted together with all
 * its children. One mapper is fetched per call and passed to every helper that turns contract data
 * into serializable models, and any exception is logged with an identifying value and rethrown.
 */
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using AutoMapper;
using Newtonsoft.Json;
using Omu.ValueInjecter;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation
{
    /// <summary>
    /// Keeps no per-call state in fields; the database and mapper are obtained from the injected
    /// providers on each save.
    /// </summary>
    internal class SaveDeclarationImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IMapperFactory m_MapperFactory;
        /// <summary>
        /// Shared by all instances. In a static field initializer the current method is the type
        /// initializer, so DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SaveDeclarationImpl(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory)
        {
            m_DatabaseProvider = databaseProvider;
            m_MapperFactory = mapperFactory;
        }

        public ISaveCdsDeclarationResultData SaveDeclaration(ICdsDeclarationData declarationData)
        {
            try
            {
                var mapper = m_MapperFactory.GetMapper();

                // The database is disposed when this block ends, including when an exception
                // propagates to the catch below.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Every read and write for this save, header and items alike, runs inside this
                    // Enlist scope, and both return statements leave through it.
                    using (database.Enlist())
                    {
                        // Guid.Empty marks a declaration that has never been saved. A non-empty id
                        // that matches no stored row falls through to the insert path below, which
                        // keeps the caller's id instead of generating one.
                        if (declarationData.CdsDeclarationId != Guid.Empty)
                        {
                            Logger.Debug(x => x.Message("About to process request to update an existing CDS declaration for LRN: [{0}]", declarationData.LocalReferenceNumber));
                            Logger.Debug(x => x.Message("Fetching existing declaration record from database matching CDS declaration ID: [{0}]", declarationData.CdsDeclarationId));

                            // PetaPoco completes a statement beginning with WHERE into a full
                            // SELECT for the POCO's table. SingleOrDefault returns null when
                            // nothing matches and throws if more than one row does.
                            var existingDeclarationPoco = database.SingleOrDefault<CdsDeclarationPoco>(@"WHERE [DeclarationID] = @0", declarationData.CdsDeclarationId);

                            if (existingDeclarationPoco != null)
                            {
                                // Mutates the fetched POCO, including its RowVersion, before it is
                                // written back, so the result below reports the incremented
                                // version.
                                SetExistingDeclarationHeaderPoco(declarationData, existingDeclarationPoco, mapper);

                                database.Update(existingDeclarationPoco);

                                var newItemsToSave = declarationData.DeclarationItems;

                                Logger.Debug(x => x.Message("Fetching existing declaration item records from database matching CDS declaration ID: [{0}]", declarationData.CdsDeclarationId));

                                // Fetched once, before any item is written. The three reconcile
                                // steps below all work from this snapshot, so rows inserted by
                                // AddNewItems are never candidates for deletion.
                                var existingItemsPoco = database.Fetch<CdsDeclarationItemPoco>(@"WHERE [DeclarationID] = @0", declarationData.CdsDeclarationId);

                                Logger.Debug(x => x.Message("Found {0} existing declaration item records", existingItemsPoco.Count));

                                // Reconciles by item id. Example: stored items A, B, C and
                                // incoming A, a new item with an empty id, and C give updates to A
                                // and C, a delete of B, and one insert with a generated id.
                                UpdateExistingItems(newItemsToSave, existingItemsPoco, database, mapper);
                                DeleteItems(existingItemsPoco, newItemsToSave, database);
                                AddNewItems(declarationData, newItemsToSave, database, mapper);

                                return new SaveCdsDeclarationResultData
                                {
                                    PrimaryKey = existingDeclarationPoco.DeclarationId,
                                    RowVersion = existingDeclarationPoco.RowVersion
                                };
                            }
                        }

                        //otherwise just add a new record

                        //set up the data to be inserted
                        var declarationPoco = SetNewDeclarationPoco(declarationData, mapper);

                        database.Insert(declarationPoco);

                        // Every supplied item is inserted. InsertItems keeps a non-empty item id
                        // and generates one only for Guid.Empty.
                        InsertItems(declarationData.DeclarationItems, declarationPoco.DeclarationId, database, mapper);

                        return new SaveCdsDeclarationResultData
                        {
                            PrimaryKey = declarationPoco.DeclarationId,
                            RowVersion = declarationPoco.RowVersion
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the UCR for context. The bare throw rethrows the original exception with
                // its stack trace intact.
                Logger.Error(x => x.Message("Unexpected error occurred in SaveDeclaration with Declaration UCR {0}", declarationData.DeclarationUcr).Exception(ex));
                throw;
            }
        }

        private void AddNewItems(ICdsDeclarationData declarationData, IList<ICdsDeclarationItemData> newItemsToSave,
            IDatabase database, IMapper mapper)
        {
            // Only items with Guid.Empty ids count as new. An incoming item with a non-empty id
            // that matches no stored row is neither updated nor inserted by this save.
            var newItemsToAdd = newItemsToSave.Where(x => x.DeclarationItemId == Guid.Empty).ToList();

            if (newItemsToAdd.Any())
            {
                // Items are attached to the caller's declaration id, which on this path equals the
                // stored DeclarationId because the header was found by it.
                InsertItems(newItemsToAdd.Select(itemToAdd => itemToAdd).ToList(), declarationData.CdsDeclarationId,
                    database, mapper);
            }
        }

        private void DeleteItems(IList<CdsDeclarationItemPoco> existingItemsPoco, IList<ICdsDeclarationItemData> newItemsToSave,
            IDatabase database)
        {
            // Computes the stored ids minus the incoming ids. Except also drops duplicates, and
            // incoming Guid.Empty entries never match a stored id. Example: stored {A, B} and
            // incoming {A, Empty} give {B}.
            var itemIdsToDelete = existingItemsPoco.Select(itemPoco => itemPoco.DeclarationItemId).Except(newItemsToSave.Select(itemData => itemData.DeclarationItemId)).ToList();

            // Skipping the call when nothing is to be deleted avoids building an IN clause with no
            // values.
            if (itemIdsToDelete.Any())
            {
                DeleteDeclarationItems(itemIdsToDelete, database);
            }
        }

        private void UpdateExistingItems(IList<ICdsDeclarationItemData> newItemsToSave, IList<CdsDeclarationItemPoco> existingItemsPoco, IDatabase database, IMapper mapper)
        {
            // An incoming item is updated only if a stored row has the same id. The check is a
            // linear scan of the stored list for each incoming item.
            var itemsToUpdate = newItemsToSave.Where(itemData => existingItemsPoco.Any(itemPoco => itemPoco.DeclarationItemId == itemData.DeclarationItemId)).ToList();

            if (itemsToUpdate.Any())
            {
                UpdateDeclarationItems(itemsToUpdate, existingItemsPoco, database, mapper);
            }

            Logger.Debug(x => x.Message("Declaration items updated"));
        }

        private void UpdateDeclarationItems(IList<ICdsDeclarationItemData> itemsToUpdate, IList<CdsDeclarationItemPoco> existingItemPoco, IDatabase database, IMapper mapper)
        {
            Logger.Debug(x => x.Message("About to update {0} declaration items ", itemsToUpdate.Count));

            foreach (var cdsDeclarationItemData in itemsToUpdate)
            {
                // First cannot fail here, because itemsToUpdate was filtered to ids present in
                // this same list.
                var declarationItemPoco = existingItemPoco.First(x => x.DeclarationItemId == cdsDeclarationItemData.DeclarationItemId);

                // Only ItemNumber and the serialized ItemData change; every other column keeps the
                // value that was read.
                declarationItemPoco.ItemNumber = cdsDeclarationItemData.ItemNumber;
                declarationItemPoco.ItemData = SerializeItemData(cdsDeclarationItemData, mapper);

                database.Update(declarationItemPoco);
            }
        }

        private CdsDeclarationPoco SetNewDeclarationPoco(ICdsDeclarationData declarationData, IMapper mapper)
        {
            // A caller-supplied id is kept, and only Guid.Empty triggers a generated one.
            // ModifiedOn uses local DateTime.Now, while CreatedOn comes from the caller.
            // RowVersion starts at 0, and each later update adds one. Consignee and Exporter store
            // only the party's name, or null when the party is absent. Importer prefers the name
            // and falls back to the identification number: an empty Name with IdentificationNumber
            // "X1" stores "X1", and a null importer stores null.
            var declarationPoco = new CdsDeclarationPoco
            {
                DeclarationId = declarationData.CdsDeclarationId == Guid.Empty ? GuidComb.NewComb() : declarationData.CdsDeclarationId,
                IsTraderDressRehearsal = declarationData.IsTraderDressRehearsal,
                InternalDeclarationTypeId = declarationData.InternalDeclarationTypeId,
                DeclarationStatusId = declarationData.DeclarationStatusId,
                CreatedBy = declarationData.CreatedBy,
                CreatedOn = declarationData.CreatedOn,
                DeclarationUcr = declarationData.DeclarationUcr,
                DeclarationUcrPartNumber = declarationData.DeclarationUcrPartNumber,
                LocalReferenceNumber = declarationData.LocalReferenceNumber,
                TraderReference = declarationData.TraderReference,
                ModifiedBy = declarationData.ModifiedBy,
                ModifiedOn = DateTime.Now,
                CdsAcceptanceDate = declarationData.CdsAcceptanceDate,
                HeaderData = SerializeHeaderData(declarationData, mapper),
                RowVersion = 0,
                MovementReferenceNumber = declarationData.MovementReferenceNumber,
                StatusDateTime = declarationData.StatusDateTime,
                WarehouseIdentity = declarationData.WarehouseIdentity,
                AssociatedOfflineExportDeclarationId = declarationData.AssociatedOfflineExportDeclarationId,
                Badge = declarationData.BadgeCode,
                MasterUcr = declarationData.MasterUcr,
                Consignee = declarationData.Consignee?.Name,
                Exporter = declarationData.Exporter?.Name,
                Importer = string.IsNullOrEmpty(declarationData.Importer?.Name) ? declarationData.Importer?.IdentificationNumber : declarationData.Importer.Name,
            };
            return declarationPoco;
        }

        private void SetExistingDeclarationHeaderPoco(ICdsDeclarationData declarationData, CdsDeclarationPoco existingDeclarationPoco, IMapper mapper)
        {
            // Captured before InjectFrom, because InjectFrom copies same-named properties from the
            // source and could replace the value being incremented.
            var originalRowVersion = existingDeclarationPoco.RowVersion;

            // Bulk-copies the properties whose name and type match. The assignments that follow
            // set fields explicitly, including those whose source names differ, such as
            // CdsDeclarationId and BadgeCode.
            existingDeclarationPoco.InjectFrom(declarationData);

            existingDeclarationPoco.IsTraderDressRehearsal = declarationData.IsTraderDressRehearsal;
            existingDeclarationPoco.DeclarationId = declarationData.CdsDeclarationId;
            existingDeclarationPoco.ModifiedBy = declarationData.ModifiedBy;
            existingDeclarationPoco.ModifiedOn = DateTime.Now;
            existingDeclarationPoco.HeaderData = SerializeHeaderData(declarationData, mapper);
            // Example: a stored RowVersion of 4 is written as 5, and 5 is returned to the caller.
            existingDeclarationPoco.RowVersion = originalRowVersion + 1;
            existingDeclarationPoco.DeclarationStatusId = declarationData.DeclarationStatusId;
            existingDeclarationPoco.CdsAcceptanceDate = declarationData.CdsAcceptanceDate;
            existingDeclarationPoco.StatusDateTime = declarationData.StatusDateTime;
            existingDeclarationPoco.Badge = declarationData.BadgeCode;
            existingDeclarationPoco.MasterUcr = declarationData.MasterUcr;
            existingDeclarationPoco.Consignee = declarationData.Consignee?.Name;
            existingDeclarationPoco.Exporter = declarationData.Exporter?.Name;
            // Uses the same importer fallback as a new declaration: the name if non-empty, else
            // the identification number, else null.
            existingDeclarationPoco.Importer = string.IsNullOrEmpty(declarationData.Importer?.Name) ? declarationData.Importer?.IdentificationNumber : declarationData.Importer.Name;
            existingDeclarationPoco.WarehouseIdentity = declarationData.WarehouseIdentity;
            existingDeclarationPoco.AssociatedOfflineExportDeclarationId = declarationData.AssociatedOfflineExportDeclarationId;
        }

        private void InsertItems(IList<ICdsDeclarationItemData> declarationItems, Guid declarationId, IDatabase database, IMapper mapper)
        {
            // Items are written one Insert per row, in list order.
            Logger.Debug(x => x.Message("About to insert [{0}] declaration items for declaration ID: [{1}]", declarationItems.Count, declarationId));

            foreach (var itemToSave in declarationItems)
            {
                var poco = new CdsDeclarationItemPoco();

                poco.InjectFrom(itemToSave);

                // A supplied item id is preserved, unlike in the template overload; only
                // Guid.Empty gets a generated one.
                poco.DeclarationItemId = itemToSave.DeclarationItemId == Guid.Empty ? GuidComb.NewComb() : itemToSave.DeclarationItemId;
                // Set after InjectFrom, so the owning header id always comes from the parameter
                // and not from the item data.
                poco.DeclarationId = declarationId;
                poco.ItemNumber = itemToSave.ItemNumber;
                poco.ItemData = SerializeItemData(itemToSave, mapper);
                database.Insert(poco);
            }
        }

        private void DeleteDeclarationItems(IList<Guid> itemIdsToDelete, IDatabase database)
        {
            Logger.Debug(x => x.Message("About to delete {0} declaration items ", itemIdsToDelete.Count));

            // PetaPoco expands a list argument into one parameter per element, so @0 becomes a
            // comma-separated parameter list inside IN. The caller passes only non-empty lists.
            var sql = Sql.Builder.Append(@"DELETE FROM [Cds].[CdsDeclarationItem]
                                                    WHERE [DeclarationItemID] In (@0)", itemIdsToDelete);
            database.Execute(sql);
        }

        private string SerializeItemData(ICdsDeclarationItemData itemToSerialize, IMapper mapper)
        {
            // Maps the contract item to its serializable model first; the JSON stored in ItemData
            // is of that model, not of the contract interface.
            var serializableData = mapper.Map<SerializableCdsDeclarationItemData>(itemToSerialize);

            return JsonHelper.SerializeToMinimalJson(serializableData);
        }

        private string SerializeHeaderData(ICdsDeclarationData declarationData, IMapper mapper)
        {
            // The header is stored as JSON of the mapped serializable model, on both the insert
            // and the update path.
            var serializableData = mapper.Map<SerializableCdsDeclarationData>(declarationData);

            return JsonHelper.SerializeToMinimalJson(serializableData);
        }

        /// <summary>
        /// Follows the same update-or-insert flow as SaveDeclaration, keyed on
        /// CdsDeclarationTemplateId. Item templates are matched by their own id, updates change
        /// only ItemData, and every inserted item template receives a newly generated id.
        /// </summary>
        public ISaveCdsDeclarationTemplateResultData SaveDeclarationTemplate(ICdsDeclarationTemplateData declarationTemplateData)
        {
            try
            {
                var mapper = m_MapperFactory.GetMapper();

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // As with declarations, a non-empty id that matches no row falls through
                        // to an insert under that same id.
                        if (declarationTemplateData.CdsDeclarationTemplateId != Guid.Empty)
                        {
                            Logger.Debug(x => x.Message("About to process request to update an existing CDS declaration template : [{0}]", declarationTemplateData.Name));
                            Logger.Debug(x => x.Message("Fetching existing declaration template record from database matching CDS declaration template ID: [{0}]", declarationTemplateData.CdsDeclarationTemplateId));

                            // Returns null when no template has this id, which sends control to
                            // the insert path below.
                            var existingDeclarationTemplatePoco = database.SingleOrDefault<CdsDeclarationTemplatePoco>(@"WHERE [CdsDeclarationTemplateID] = @0", declarationTemplateData.CdsDeclarationTemplateId);

                            if (existingDeclarationTemplatePoco != null)
                            {
                                // Raises RowVersion on the fetched POCO before the update, so the
                                // returned version is the new one.
                                SetExistingDeclarationTemplateHeaderPoco(declarationTemplateData, existingDeclarationTemplatePoco, mapper);

                                database.Update(existingDeclarationTemplatePoco);

                                var newItemTemplatesToSave = declarationTemplateData.DeclarationItemTemplates;

                                Logger.Debug(x => x.Message("Fetching existing declaration item templates records from database matching CDS declaration template ID: [{0}]", declarationTemplateData.CdsDeclarationTemplateId));

                                // A snapshot taken before any item template is written. The delete
                                // step compares only against these rows.
                                var existingItemTemplatesPoco = database.Fetch<CdsDeclarationItemTemplatePoco>(@"WHERE [CdsDeclarationTemplateID] = @0", declarationTemplateData.CdsDeclarationTemplateId);

                                Logger.Debug(x => x.Message("Found {0} existing declaration item templates records", existingItemTemplatesPoco.Count));

                                // Example: stored T1, T2 and incoming T1 plus one item with an
                                // empty id give an ItemData update for T1, a delete of T2, and one
                                // insert.
                                UpdateExistingItemTemplates(newItemTemplatesToSave, existingItemTemplatesPoco, database, mapper);
                                DeleteItemTemplates(existingItemTemplatesPoco, newItemTemplatesToSave, database);
                                AddNewItemTemplates(declarationTemplateData, newItemTemplatesToSave, database, mapper);

                                return new SaveCdsDeclarationTemplateResultData
                                {
                                    PrimaryKey = existingDeclarationTemplatePoco.CdsDeclarationTemplateId,
                                    RowVersion = existingDeclarationTemplatePoco.RowVersion
                                };
                            }
                        }

                        //otherwise just add a new record

                        //set up the data to be inserted
                        var declarationTemplatePoco = SetNewDeclarationTemplatePoco(declarationTemplateData, mapper);

                        database.Insert(declarationTemplatePoco);

                        // Resolves to the template overload of InsertItems by the element type of
                        // DeclarationItemTemplates, so every item template here gets a generated
                        // id.
                        InsertItems(declarationTemplateData.DeclarationItemTemplates, declarationTemplatePoco.CdsDeclarationTemplateId, database, mapper);

                        return new SaveCdsDeclarationTemplateResultData
                        {
                            PrimaryKey = declarationTemplatePoco.CdsDeclarationTemplateId,
                            RowVersion = declarationTemplatePoco.RowVersion
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the template id and rethrows the original exception unchanged.
                Logger.Error(x => x.Message("Unexpected error occurred in SaveDeclarationTemplate with Id: {0}", declarationTemplateData.CdsDeclarationTemplateId).Exception(ex));
                throw;
            }
        }

        private void SetExistingDeclarationTemplateHeaderPoco(ICdsDeclarationTemplateData declarationTemplateData, CdsDeclarationTemplatePoco existingDeclarationTemplatePoco, IMapper mapper)
        {
            // Captured before InjectFrom can overwrite a same-named property, so the increment
            // starts from the stored value.
            var originalRowVersion = existingDeclarationTemplatePoco.RowVersion;

            existingDeclarationTemplatePoco.InjectFrom(declarationTemplateData);

            existingDeclarationTemplatePoco.CdsDeclarationTemplateId = declarationTemplateData.CdsDeclarationTemplateId;
            existingDeclarationTemplatePoco.HeaderData = SerializeTemplateHeaderData(declarationTemplateData, mapper);
            existingDeclarationTemplatePoco.RowVersion = originalRowVersion + 1;
            // TemplateAccountId does not share a name with AccountId, so InjectFrom cannot fill
            // it, and it is set explicitly.
            existingDeclarationTemplatePoco.AccountId = declarationTemplateData.TemplateAccountId;
            existingDeclarationTemplatePoco.Name = declarationTemplateData.Name;
            existingDeclarationTemplatePoco.Description = declarationTemplateData.Description;
        }

        private string SerializeTemplateHeaderData(ICdsDeclarationTemplateData declarationData, IMapper mapper)
        {
            // Template headers map to the same serializable model as declaration headers, so
            // HeaderData has one JSON shape for both.
            var serializableData = mapper.Map<SerializableCdsDeclarationData>(declarationData);

            return JsonHelper.SerializeToMinimalJson(serializableData);
        }

        private string SerializeItemTemplateData(ICdsDeclarationItemTemplateData itemTemplateToSerialize, IMapper mapper)
        {
            var serializableData = mapper.Map<SerializableCdsDeclarationItemData>(itemTemplateToSerialize);

            return JsonHelper.SerializeToMinimalJson(serializableData);
        }

        private void AddNewItemTemplates(ICdsDeclarationTemplateData declarationTemplateData, IList<ICdsDeclarationItemTemplateData> newItemsToSave,
    IDatabase database, IMapper mapper)
        {
            // Only items with Guid.Empty ids are inserted. A non-empty id with no stored match is
            // neither updated nor added.
            var newItemsToAdd = newItemsToSave.Where(x => x.CdsDeclarationItemTemplateId == Guid.Empty).ToList();

            if (newItemsToAdd.Any())
            {
                InsertItems(newItemsToAdd.Select(itemToAdd => itemToAdd).ToList(), declarationTemplateData.CdsDeclarationTemplateId,
                    database, mapper);
            }
        }

        private void DeleteItemTemplates(IList<CdsDeclarationItemTemplatePoco> existingItemTemplatesPoco, IList<ICdsDeclarationItemTemplateData> newItemTemplatesToSave,
        IDatabase database)
        {
            // Computes the stored ids minus the incoming ids, for example stored {T1, T2} and
            // incoming {T1, Empty} give {T2}. Duplicates collapse in Except.
            var itemTemplateIdsToDelete = existingItemTemplatesPoco.Select(itemPoco => itemPoco.CdsDeclarationItemTemplateId).Except(newItemTemplatesToSave.Select(itemData => itemData.CdsDeclarationItemTemplateId)).ToList();

            // Calling only for a non-empty list keeps the DELETE from receiving an empty IN list.
            if (itemTemplateIdsToDelete.Any())
            {
                DeleteDeclarationItemTemplates(itemTemplateIdsToDelete, database);
            }
        }

        private void UpdateExistingItemTemplates(IList<ICdsDeclarationItemTemplateData> newItemTemplatesToSave, IList<CdsDeclarationItemTemplatePoco> existingItemTemplatesPoco, IDatabase database, IMapper mapper)
        {
            // Keeps the incoming item templates whose id matches a stored row, scanning the stored
            // list once per incoming item.
            var itemTemplatesToUpdate = newItemTemplatesToSave.Where(itemData => existingItemTemplatesPoco.Any(itemPoco => itemPoco.CdsDeclarationItemTemplateId == itemData.CdsDeclarationItemTemplateId)).ToList();

            if (itemTemplatesToUpdate.Any())
            {
                UpdateDeclarationItemTemplates(itemTemplatesToUpdate, existingItemTemplatesPoco, database, mapper);
            }

            Logger.Debug(x => x.Message("Declaration items updated"));
        }

        private void UpdateDeclarationItemTemplates(IList<ICdsDeclarationItemTemplateData> itemTemplatesToUpdate, IList<CdsDeclarationItemTemplatePoco> existingItemTemplatesPoco, IDatabase database, IMapper mapper)
        {
            Logger.Debug(x => x.Message("About to update {0} declaration item templates ", itemTemplatesToUpdate.Count));

            foreach (var cdsDeclarationItemTemplateData in itemTemplatesToUpdate)
            {
                // First cannot fail, because the list passed in was filtered to ids present in
                // existingItemTemplatesPoco.
                var declarationItemTemplatePoco = existingItemTemplatesPoco.First(x => x.CdsDeclarationItemTemplateId == cdsDeclarationItemTemplateData.CdsDeclarationItemTemplateId);
                // Only ItemData changes on update; every other column of the stored item template
                // keeps its read value.
                declarationItemTemplatePoco.ItemData = SerializeItemData(cdsDeclarationItemTemplateData, mapper);

                database.Update(declarationItemTemplatePoco);
            }
        }

        private void DeleteDeclarationItemTemplates(IList<Guid> itemTemplateIdsToDelete, IDatabase database)
        {
            Logger.Debug(x => x.Message("About to delete {0} declaration item templates ", itemTemplateIdsToDelete.Count));

            // The list argument is expanded by PetaPoco into one parameter per id inside IN.
            var sql = Sql.Builder.Append(@"DELETE FROM [Cds].[CdsDeclarationItemTemplate]
                                                    WHERE [CdsDeclarationItemTemplateID] In (@0)", itemTemplateIdsToDelete);
            database.Execute(sql);
        }

        private void InsertItems(IList<ICdsDeclarationItemTemplateData> declarationItemTemplates, Guid declarationTemplateId, IDatabase database, IMapper mapper)
        {
            Logger.Debug(x => x.Message("About to insert [{0}] declaration template items for declaration template ID: [{1}]", declarationItemTemplates.Count, declarationTemplateId));

            foreach (var itemToSave in declarationItemTemplates)
            {
                var poco = new CdsDeclarationItemTemplatePoco();

                poco.InjectFrom(itemToSave);

                // Always a new id, even if the incoming item carries one. On a new template, every
                // supplied item template id is replaced.
                poco.CdsDeclarationItemTemplateId = GuidComb.NewComb();
                // Set after InjectFrom, so the parent link always comes from the parameter.
                poco.CdsDeclarationTemplateId = declarationTemplateId;
                poco.ItemData = SerializeItemTemplateData(itemToSave, mapper);
                database.Insert(poco);
            }
        }

        private CdsDeclarationTemplatePoco SetNewDeclarationTemplatePoco(ICdsDeclarationTemplateData declarationTemplateData, IMapper mapper)
        {
            // Keeps a supplied template id and generates one only for Guid.Empty. RowVersion
            // starts at 0, and AccountId is taken from TemplateAccountId.
            var declarationTemplatePoco = new CdsDeclarationTemplatePoco
            {
                CdsDeclarationTemplateId = declarationTemplateData.CdsDeclarationTemplateId == Guid.Empty ? GuidComb.NewComb() : declarationTemplateData.CdsDeclarationTemplateId,
                InternalDeclarationTypeId = declarationTemplateData.InternalDeclarationTypeId,
                AccountId = declarationTemplateData.TemplateAccountId,
                Name = declarationTemplateData.Name,
                Description = declarationTemplateData.Description,
                CreatedBy = declarationTemplateData.CreatedBy,
                HeaderData = SerializeTemplateHeaderData(declarationTemplateData, mapper),
                RowVersion = 0
            };
            return declarationTemplatePoco;
        }
    }
}
