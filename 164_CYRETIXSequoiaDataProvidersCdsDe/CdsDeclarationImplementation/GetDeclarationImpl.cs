/*
 * Loads CDS declarations and declaration templates from the [Cds] tables with PetaPoco and
 * rebuilds them as data-contract objects. Each header or item row carries a JSON blob. The blob is
 * deserialized, passed through the mapper from m_MapperFactory and then overlaid with the row's
 * own columns, so column values win over the JSON. The three declaration lookups differ only in
 * their WHERE clause and all end in FetchDeclaration, which then calls GetDeclarationItems.
 * GetDeclarationTemplate likewise calls GetDeclarationItemTemplates. Every query opens and
 * disposes its own database instance; a missing header row yields null, and missing children yield
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation
{
    internal class GetDeclarationImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IMapperFactory m_MapperFactory;
        /// <summary>
        /// Shared by all instances. Inside a static field initializer the current method is the
        /// type initializer, so DeclaringType is GetDeclarationImpl.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public GetDeclarationImpl(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory)
        {
            m_DatabaseProvider = databaseProvider;
            m_MapperFactory = mapperFactory;
        }

        public ICdsDeclarationData GetDeclaration(Guid declarationId)
        {
            // Only rows whose AssociatedOfflineExportDeclarationID is null match. A declaration
            // linked to an offline export therefore gives null here and is read through
            // GetGetCdsOfflineExportAssociatedDeclarationById instead. @0 is bound as a parameter,
            // not spliced into the text.
            var sql = global::PetaPoco.Sql.Builder.Select("*")
                .From("[Cds].[CdsDeclaration]")
                .Where("DeclarationID = @0 AND AssociatedOfflineExportDeclarationID IS Null", declarationId);

            return FetchDeclaration(sql);
        }

        public ICdsDeclarationData GetOfflineAssociatedDeclarationByMovementReferenceNumber(string movementReferenceNumber)
        {
            // The mirror filter: only linked rows match. There is no ORDER BY, so if several
            // linked rows share the MRN, FetchDeclaration's FirstOrDefault takes whichever row the
            // database returns first.
            var sql = global::PetaPoco.Sql.Builder.Select("*")
                .From("[Cds].[CdsDeclaration]")
                .Where("MovementReferenceNumber = @0 AND AssociatedOfflineExportDeclarationID IS NOT Null", movementReferenceNumber);

            return FetchDeclaration(sql);
        }

        /// <summary>
        /// Builds one item per CdsDeclarationItem row of the declaration; the list is empty, never
        /// null, when there are none. Any exception is logged and rethrown with a bare throw, which
        /// keeps the original stack trace.
        /// </summary>
        private IList<ICdsDeclarationItemData> GetDeclarationItems(Guid declarationId)
        {
            try
            {
                Logger.Debug("About to fetch CdsDeclarationItemPoco from database");
                List<CdsDeclarationItemPoco> pocos;

                var sql = global::PetaPoco.Sql.Builder.Select("*")
                    .From("[Cds].[CdsDeclarationItem]")
                    .Where("DeclarationID = @0", declarationId);

                // The database is disposed before mapping starts, so mapping works only on the
                // fetched in-memory list.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    pocos = database.Fetch<CdsDeclarationItemPoco>(sql);
                }

                var cdsDeclarationItems = new List<ICdsDeclarationItemData>();

                if (pocos != null)
                {
                    var mapper = m_MapperFactory.GetMapper();

                    Logger.Debug(string.Format("Mapping {0} declaration items to ICdsDeclarationItemData ", pocos.Count));

                    foreach (var cdsDeclarationItemData in pocos)
                    {
                        // Starts as an empty item, so a row with empty ItemData, or with JSON that
                        // deserializes to null such as the literal null, still yields an item
                        // carrying its ids.
                        ICdsDeclarationItemData declarationItem = new CdsDeclarationItemData();

                        SerializableCdsDeclarationItemData serializableDeclarationItem = null;

                        if (!string.IsNullOrEmpty(cdsDeclarationItemData.ItemData))
                        {
                            serializableDeclarationItem = JsonConvert.DeserializeObject<SerializableCdsDeclarationItemData>(cdsDeclarationItemData.ItemData);
                        }

                        if (serializableDeclarationItem != null)
                        {
                            declarationItem = mapper.Map<ICdsDeclarationItemData>(serializableDeclarationItem);
                        }

                        // Set after mapping so the key columns override any ids held in the JSON.
                        declarationItem.DeclarationId = cdsDeclarationItemData.DeclarationId;
                        declarationItem.DeclarationItemId = cdsDeclarationItemData.DeclarationItemId;

                        cdsDeclarationItems.Add(declarationItem);
                    }
                }
                return cdsDeclarationItems;
            }
            catch (Exception ex)
            {
                Logger.Error(message => message.Message("An unexpected exception occured whilst trying to fetch declaration items from the database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null when no template row exists. Unlike the item loaders, this method has no
        /// catch, so database or JSON errors reach the caller without being logged here.
        /// </summary>
        public ICdsDeclarationTemplateData GetDeclarationTemplate(Guid declarationTemplateId)
        {
            ICdsDeclarationTemplateData cdsDeclarationTemplate = new CdsDeclarationTemplateData();

            CdsDeclarationTemplatePoco cdsDeclarationTemplatePoco;
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = global::PetaPoco.Sql.Builder.Select("*")
                    .From("[Cds].[CdsDeclarationTemplate]")
                    .Where("CdsDeclarationTemplateID = @0", declarationTemplateId);

                cdsDeclarationTemplatePoco = database.FirstOrDefault<CdsDeclarationTemplatePoco>(sql);
            }

            if (cdsDeclarationTemplatePoco == null)
            {
                return null;
            }


            SerializableCdsDeclarationData serializableDeclarationTemplate = null;

            if (!string.IsNullOrEmpty(cdsDeclarationTemplatePoco.HeaderData))
            {
                serializableDeclarationTemplate = JsonConvert.DeserializeObject<SerializableCdsDeclarationData>(cdsDeclarationTemplatePoco.HeaderData);
            }

            // Mapping replaces the empty default only when HeaderData held a non-null JSON object.
            // The column values below are applied either way.
            if (serializableDeclarationTemplate != null)
            {
                cdsDeclarationTemplate = m_MapperFactory.GetMapper().Map<ICdsDeclarationTemplateData>(serializableDeclarationTemplate);
            }

            // Taken from the argument, which equals the row's key because the query filtered on
            // it.
            cdsDeclarationTemplate.CdsDeclarationTemplateId = declarationTemplateId;
            cdsDeclarationTemplate.InternalDeclarationTypeId = cdsDeclarationTemplatePoco.InternalDeclarationTypeId;
            cdsDeclarationTemplate.CreatedBy = cdsDeclarationTemplatePoco.CreatedBy;
            cdsDeclarationTemplate.TemplateAccountId = cdsDeclarationTemplatePoco.AccountId;
            cdsDeclarationTemplate.Name = cdsDeclarationTemplatePoco.Name;
            cdsDeclarationTemplate.Description = cdsDeclarationTemplatePoco.Description;
            cdsDeclarationTemplate.RowVersion = cdsDeclarationTemplatePoco.RowVersion;

            // Item templates are read with a second database instance after the header's instance
            // has been disposed, so header and items come from separate queries.
            cdsDeclarationTemplate.DeclarationItemTemplates = GetDeclarationItemTemplates(cdsDeclarationTemplate.CdsDeclarationTemplateId);

            return cdsDeclarationTemplate;
        }

        /// <summary>
        /// Same flow as GetDeclarationItems but keyed on CdsDeclarationTemplateID. Template item
        /// JSON is read with the same SerializableCdsDeclarationItemData type and mapped to
        /// ICdsDeclarationItemTemplateData.
        /// </summary>
        private IList<ICdsDeclarationItemTemplateData> GetDeclarationItemTemplates(Guid declarationTemplateId)
        {
            try
            {
                Logger.Debug("About to fetch CdsDeclarationItemTemplatePoco from database");
                List<CdsDeclarationItemTemplatePoco> pocos;

                var sql = global::PetaPoco.Sql.Builder.Select("*")
                    .From("[Cds].[CdsDeclarationItemTemplate]")
                    .Where("CdsDeclarationTemplateID = @0", declarationTemplateId);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    pocos = database.Fetch<CdsDeclarationItemTemplatePoco>(sql);
                }

                var cdsDeclarationItemTemplates = new List<ICdsDeclarationItemTemplateData>();

                if (pocos != null)
                {
                    var mapper = m_MapperFactory.GetMapper();

                    Logger.Debug(string.Format("Mapping {0} declaration item templates to ICdsDeclarationItemTemplateData ", pocos.Count));

                    foreach (var cdsDeclarationItemTemplateData in pocos)
                    {
                        ICdsDeclarationItemTemplateData declarationItem = new CdsDeclarationItemTemplateData();

                        SerializableCdsDeclarationItemData serializableDeclarationItemTemplate = null;

                        if (!string.IsNullOrEmpty(cdsDeclarationItemTemplateData.ItemData))
                        {
                            serializableDeclarationItemTemplate = JsonConvert.DeserializeObject<SerializableCdsDeclarationItemData>(cdsDeclarationItemTemplateData.ItemData);
                        }

                        if (serializableDeclarationItemTemplate != null)
                        {
                            declarationItem = mapper.Map<ICdsDeclarationItemTemplateData>(serializableDeclarationItemTemplate);
                        }

                        // Keys are written after mapping so the row's columns win over the JSON.
                        declarationItem.CdsDeclarationTemplateId = cdsDeclarationItemTemplateData.CdsDeclarationTemplateId;
                        declarationItem.CdsDeclarationItemTemplateId = cdsDeclarationItemTemplateData.CdsDeclarationItemTemplateId;

                        cdsDeclarationItemTemplates.Add(declarationItem);
                    }
                }
                return cdsDeclarationItemTemplates;
            }
            catch (Exception ex)
            {
                Logger.Error(message => message.Message("An unexpected exception occured whilst trying to fetch declaration item templates from the database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Shared tail of the declaration lookups. It reads the first CdsDeclaration row matched by
        /// the given query, returning null when none matches, then rebuilds the header and its
        /// items. The query must select the columns CdsDeclarationPoco needs, as the callers'
        /// SELECT * does.
        /// </summary>
        public ICdsDeclarationData FetchDeclaration(global::PetaPoco.Sql sql)
        {
            ICdsDeclarationData cdsDeclaration = new CdsDeclarationData();

            CdsDeclarationPoco cdsDeclarationPoco;
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    cdsDeclarationPoco = database.FirstOrDefault<CdsDeclarationPoco>(sql);
                }
            }

            if (cdsDeclarationPoco == null)
            {
                return null;
            }


            SerializableCdsDeclarationData serializableDeclaration = null;

            if (!string.IsNullOrEmpty(cdsDeclarationPoco.HeaderData))
            {
                serializableDeclaration = JsonConvert.DeserializeObject<SerializableCdsDeclarationData>(cdsDeclarationPoco.HeaderData);
            }

            if (serializableDeclaration != null)
            {
                cdsDeclaration = m_MapperFactory.GetMapper().Map<ICdsDeclarationData>(serializableDeclaration);
            }

            // Every column below overwrites whatever the mapper copied from the JSON, so the
            // database row decides these fields.
            cdsDeclaration.CdsDeclarationId = cdsDeclarationPoco.DeclarationId;
            cdsDeclaration.InternalDeclarationTypeId = cdsDeclarationPoco.InternalDeclarationTypeId;
            cdsDeclaration.DeclarationUcr = cdsDeclarationPoco.DeclarationUcr;
            cdsDeclaration.DeclarationUcrPartNumber = cdsDeclarationPoco.DeclarationUcrPartNumber;
            cdsDeclaration.MasterUcr = cdsDeclarationPoco.MasterUcr;
            cdsDeclaration.LocalReferenceNumber = cdsDeclarationPoco.LocalReferenceNumber;
            cdsDeclaration.TraderReference = cdsDeclarationPoco.TraderReference;
            cdsDeclaration.CreatedBy = cdsDeclarationPoco.CreatedBy;
            cdsDeclaration.CreatedOn = cdsDeclarationPoco.CreatedOn;
            cdsDeclaration.ModifiedBy = cdsDeclarationPoco.ModifiedBy;
            cdsDeclaration.ModifiedOn = cdsDeclarationPoco.ModifiedOn;
            cdsDeclaration.RowVersion = cdsDeclarationPoco.RowVersion;
            cdsDeclaration.DeclarationStatusId = cdsDeclarationPoco.DeclarationStatusId;
            cdsDeclaration.MovementReferenceNumber = cdsDeclarationPoco.MovementReferenceNumber;
            cdsDeclaration.CdsAcceptanceDate = cdsDeclarationPoco.CdsAcceptanceDate;
            cdsDeclaration.StatusDateTime = cdsDeclarationPoco.StatusDateTime;
            cdsDeclaration.IsTraderDressRehearsal = cdsDeclarationPoco.IsTraderDressRehearsal;
            cdsDeclaration.AssociatedOfflineExportDeclarationId = cdsDeclarationPoco.AssociatedOfflineExportDeclarationId;
            // AcceptanceDate comes from the JSON, not from a column. It is converted with
            // ToLocalTime only when the stored value, judged by the local time zone's rules, is
            // not in daylight saving time; otherwise it is returned as stored. ToLocalTime leaves
            // a Local-kind value unchanged and treats any other kind as UTC.
            if (cdsDeclaration.AcceptanceDate != null && cdsDeclaration.AcceptanceDate.Value.IsDaylightSavingTime() == false)
            {
                cdsDeclaration.AcceptanceDate = cdsDeclaration.AcceptanceDate.Value.ToLocalTime();
            }

            // Items are keyed by the id just read from the row, so they belong to the row actually
            // fetched, whichever filter found it.
            cdsDeclaration.DeclarationItems = GetDeclarationItems(cdsDeclaration.CdsDeclarationId);

            return cdsDeclaration;
        }
        /// <summary>
        /// Same key lookup as GetDeclaration, but it matches only rows that do have an associated
        /// offline export id.
        /// </summary>
        public ICdsDeclarationData GetGetCdsOfflineExportAssociatedDeclarationById(Guid declarationId)
        {
            var sql = global::PetaPoco.Sql.Builder.Select("*")
                .From("[Cds].[CdsDeclaration]")
                .Where("DeclarationID = @0 AND AssociatedOfflineExportDeclarationID IS NOT Null", declarationId);

            return FetchDeclaration(sql);
        }
    }
}
