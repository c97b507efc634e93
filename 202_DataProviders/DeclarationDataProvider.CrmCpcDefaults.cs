/*
 * Reads and writes declaration-related records through a persistence manager obtained at the start
 * of each public method. ReplaceCrmCpcDefaults marks every stored CRM CPC default for an account
 * as deleted, then creates one entity per supplied item, and commits both steps with a single
 * save. The read methods run an RdbQuery and project the resulting entities into data objects,
 * materialising them with ToList. The DUCR readers return the UCR and its part joined by a slash,
 * the UCR alone when the part is empty, or an empty string when no record is found. Getting or
 * updating a GB declaration and getting a summary are handed to separate implementation objects,
 * together with the chosen manager.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Omu.ValueInjecter;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        private void SetExcludedMethodOfPayments(Cpc cpc, CpcDetailData cpcDetailData)
        {
            // Copies the three ids of each excluded method of payment on the Cpc into a new data
            // object, and assigns the whole list, so any earlier list on cpcDetailData is replaced
            // rather than appended to. An empty collection on the Cpc gives an empty list.
            var excludedMethodOfPayments = cpc.ExcludedMethodOfPayments.Select(excludedMethodOfPayment => new ExcludedMethodOfPaymentData {CpcCodeId = excludedMethodOfPayment.CpcCodeID,ExcludedMethodOfPaymentId = excludedMethodOfPayment.ExcludedMethodOfPaymentID,TaxPaymentMethodId = excludedMethodOfPayment.TaxPaymentMethodID}).Cast<IExcludedMethodOfPaymentData>().ToList();
            cpcDetailData.ExcludedMethodOfPayments = excludedMethodOfPayments;
        }

        public IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelation(string preferenceCode)
        {
            var query = new RdbQuery(typeof(MeasurePreferenceCorrelation));
            // Filters the correlations through the preference-code relation, keeping only those
            // whose preference code's Code column equals preferenceCode exactly.
            query.AddSubquery(EntityRelations.PreferenceCode_MeasurePreferenceCorrelation).AddClause(PreferenceCodeDataRow.CodeEntityColumn, EntityQueryOp.EQ, preferenceCode);
            return GetMeasurePreferenceCorrelationData(query);
        }

        public IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode)
        {
            var query = new RdbQuery(typeof(MeasurePreferenceCorrelation));
            // Uses the same filtering pattern as the preference-code lookup, but goes through the
            // CPC measure group relation and compares against the group's Code column.
            query.AddSubquery(EntityRelations.CpcMeasureGroup_MeasurePreferenceCorrelation).AddClause(CpcMeasureGroupDataRow.CodeEntityColumn, EntityQueryOp.EQ, measureGroupCode);
            return GetMeasurePreferenceCorrelationData(query);
        }

        /// <summary>
        /// Replacement is delete-all-then-insert, so passing an empty list clears every default for
        /// the account. Each new row takes its account from the item's own AccountId.
        /// </summary>
        public void ReplaceCrmCpcDefaults(Guid accountId, IList<ICrmCpcDefaultData> crmCpcDefaults)
        {
            m_Logger.Debug(x => x.Message("ReplaceCrmCpcDefaults called for account ID {0}", accountId));

            var manager = GetPersistenceManager();

            // The deletions are only marked in the manager here and are not persisted until
            // SaveChanges below. As a result, the removal and the additions succeed or fail
            // together.
            DeleteExistingCrmCpcDefaults(accountId, manager);

            if (crmCpcDefaults.Any())
            {
                AddCrmCpcDefaults(crmCpcDefaults, manager);
            }

            try
            {
                // When the account had no stored defaults and the list is empty, nothing has
                // changed, so the save is skipped.
                if (manager.HasChanges())
                {
                    manager.SaveChanges();
                }

                m_Logger.Debug(x => x.Message("ReplaceCrmCpcDefaults completed successfully for account ID {0}", accountId));
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected exception occurred when saving list of crm cpc defaults for account ID {0}", accountId).Exception(ex));
                // The bare throw rethrows after logging and keeps the original stack trace for the
                // caller.
                throw;
            }
        }

        private void DeleteExistingCrmCpcDefaults(Guid accountId, PersistenceManager manager)
        {
            var existingCrmCpcDefaults = GetCrmCpcDefaultsForAccount(accountId, manager);

            // Materialises the query result into an array before calling Delete, so no entity is
            // deleted while the query is still being enumerated.
            var existingList = existingCrmCpcDefaults.ToArray();

            foreach (var crmCpcDefault in existingList)
            {
                crmCpcDefault.Delete();
            }
        }

        private void AddCrmCpcDefaults(IEnumerable<ICrmCpcDefaultData> crmCpcDefaultDataList, PersistenceManager manager)
        {
            foreach (var ccdd in crmCpcDefaultDataList)
            {
                // IsDefault decides which table the office id is a primary key in. For example, an
                // office with IsDefault true and id X is loaded as
                // QuasalixSupervisingOfficeDefault X. When IsDefault is false, the same id is
                // looked up among the user offices, and the matching Create overload is used.
                if (ccdd.QuasalixSupervisingOffice.IsDefault)
                {
                    var associatedQuasalixSupervisingOffice = manager.GetEntity<QuasalixSupervisingOfficeDefault>(
                        new PrimaryKey(typeof(QuasalixSupervisingOfficeDefault), ccdd.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId));
                    CrmCpcDefault.Create(ccdd.AccountId, ccdd.Cpc, associatedQuasalixSupervisingOffice);
                }
                else
                {
                    var associatedQuasalixSupervisingOffice = manager.GetEntity<QuasalixSupervisingOfficeUser>(
                        new PrimaryKey(typeof(QuasalixSupervisingOfficeUser), ccdd.QuasalixSupervisingOffice.QuasalixSupervisingOfficeId));
                    CrmCpcDefault.Create(ccdd.AccountId, ccdd.Cpc, associatedQuasalixSupervisingOffice);
                }
            }
        }

        public IList<ICrmCpcDefaultData> GetCrmCpcDefaults(Guid accountId)
        {
            var manager = GetPersistenceManager();
            // Delegates to the private overload, which takes the manager as a parameter.
            return GetCrmCpcDefaults(accountId, manager);
        }

        public IGbDeclarationData GetGbDeclarationByMucr(string masterUcr, bool doNotLockDatabase)
        {
            m_Logger.Debug(x => x.Message("Processing request to get Declaration {0}", masterUcr));
            // When doNotLockDatabase is true, the read goes through the non-locking manager;
            // otherwise it uses the normal one.
            var workManager = doNotLockDatabase ? GetNonLockingPersistenceManager() : GetPersistenceManager();
           
            GetGbDeclarationImpl implementation = new GetGbDeclarationImpl();
            return implementation.GetGbDeclarationByMasterUcr(workManager, masterUcr);
        }

        public IGbDeclaration UpdateGbDeclaration(IGbDeclaration declaration)
        {
            // The log label is the UCR alone when the part number is null or empty, and "UCR -
            // part" otherwise.
            m_Logger.Debug(x => x.Message("Processing request to Update Declaration {0}", string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber) ? declaration.DeclarationUcr : string.Format("{0} - {1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber)));

            var workManager = GetPersistenceManager();

            UpdateGbDeclarationImpl implemenation = new UpdateGbDeclarationImpl();
            // Passes this provider along with the manager, so the implementation object can use it
            // while updating.
            return implemenation.UpdateGbDeclaration(workManager, declaration, this);
        }

        public IDeclarationSummary GetDeclarationSummary(Guid declarationId)
        {
            var workManager = GetPersistenceManager();


            GetDeclarationSummaryImpl getDeclarationSummaryImpl = new GetDeclarationSummaryImpl();
            return getDeclarationSummaryImpl.GetDeclarationSummary(workManager, declarationId);
        }

        private IEnumerable<CrmCpcDefault> GetCrmCpcDefaultsForAccount(Guid accountId, PersistenceManager manager)
        {
            var query = new RdbQuery(typeof(CrmCpcDefault));
            // Matches rows whose AccountID equals accountId. The entities are returned exactly as
            // the manager gives them.
            query.AddClause(CrmCpcDefaultDataRow.AccountIDEntityColumn, EntityQueryOp.EQ, accountId);
            var existingCrmCpcDefaults = manager.GetEntities<CrmCpcDefault>(query);
            return existingCrmCpcDefaults;
        }

        private IList<ICrmCpcDefaultData> GetCrmCpcDefaults(Guid accountId, PersistenceManager manager)
        {
            // When the default-office relation is a null entity, the office is built from the
            // user-office relation; otherwise it is built from the default office. This mirrors
            // the IsDefault branch in AddCrmCpcDefaults, so a default read here and passed back to
            // ReplaceCrmCpcDefaults is linked to the same kind of office.
            var list = GetCrmCpcDefaultsForAccount(accountId, manager).Select(ccd => new CrmCpcDefaultData
                                                                                         {
                                                                                             CrmCpcDefaultId = ccd.CrmCpcDefaultID,
                                                                                             AccountId = ccd.AccountID,
                                                                                             Cpc = ccd.CpcCode,
                                                                                             QuasalixSupervisingOffice = ccd.QuasalixSupervisingOfficeDefault.IsNullEntity ? CreateQuasalixSupervisingOfficeUserDataObject(ccd.QuasalixSupervisingOfficeUser) : CreateQuasalixSupervisingOfficeDefaultDataObject(ccd.QuasalixSupervisingOfficeDefault)
                                                                                         }).Cast<ICrmCpcDefaultData>().ToList();
            return list;
        }

        private IQuasalixSupervisingOfficeData CreateQuasalixSupervisingOfficeDefaultDataObject(QuasalixSupervisingOfficeDefault quasalixSupervisingOffice)
        {            
            IQuasalixSupervisingOfficeData returnQuasalixSupervisingOffice = new QuasalixSupervisingOfficeData();
            // InjectFrom copies properties whose names and types match. The id is then set
            // explicitly because the entity's key property is named differently. IsDefault true
            // records which table the id belongs to.
            returnQuasalixSupervisingOffice.InjectFrom(quasalixSupervisingOffice);
            returnQuasalixSupervisingOffice.QuasalixSupervisingOfficeId = quasalixSupervisingOffice.QuasalixSupervisingOfficeDefaultID;
            returnQuasalixSupervisingOffice.IsDefault = true;
            return returnQuasalixSupervisingOffice;
        }

        private IQuasalixSupervisingOfficeData CreateQuasalixSupervisingOfficeUserDataObject(QuasalixSupervisingOfficeUser quasalixSupervisingOffice)
        {            
            IQuasalixSupervisingOfficeData returnQuasalixSupervisingOffice = new QuasalixSupervisingOfficeData();
            // Follows the same pattern as the default-office mapper, but takes the id from the
            // user-office key and sets IsDefault to false.
            returnQuasalixSupervisingOffice.InjectFrom(quasalixSupervisingOffice);
            returnQuasalixSupervisingOffice.QuasalixSupervisingOfficeId = quasalixSupervisingOffice.QuasalixSupervisingOfficeUserID;
            returnQuasalixSupervisingOffice.IsDefault = false;
            return returnQuasalixSupervisingOffice;
        }

        private IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelationData(RdbQuery queryToUse)
        {
            // Queries with a fresh call to GetPersistenceManager and copies six fields per entity.
            // Both public correlation methods share this projection.
            return GetPersistenceManager().GetEntities<MeasurePreferenceCorrelation>(queryToUse).Select(mpc => new MeasurePreferenceCorrelationData
                                                                                                                   {
                                                                                                                       MeasurePreferenceCorrelationId = mpc.MeasurePreferenceCorrelationID,
                                                                                                                       CpcMeasureGroupId = mpc.CpcMeasureGroupID,
                                                                                                                       CpcMeasureTypeId = mpc.CpcMeasureTypeID,
                                                                                                                       TaxRateId = mpc.TaxRateID,
                                                                                                                       PreferenceCodeId = mpc.PreferenceCodeID,
                                                                                                                       IsTariffMeasure = mpc.IsTariffMeasure
                                                                                                                   }).Cast<IMeasurePreferenceCorrelationData>().ToList();
        }

        public string GetDucrDetailsForExistingDeclaration(Guid declarationId)
        {
            m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));

            var manager = GetPersistenceManager();

            Declaration declaration = RetrieveDeclarationById(declarationId, manager);

            // Both a null reference and a null entity yield an empty string instead of a DUCR.
            if (declaration == null || declaration.IsNullEntity)
            {
                return string.Empty;
            }
            else
            {
                // Declarations of the OLI type keep their UCR on OfflineImport, while all others
                // read it from SadHeader. For example, UCR "A" with part "1" gives "A/1", and UCR
                // "A" with an empty part gives "A".
                if (declaration.DeclarationType == DeclarationTypeDataRow.OLI(manager))
                {
                    if (!string.IsNullOrEmpty(declaration.OfflineImport.DeclarationUcrPartNumber))
                    {
                        return string.Format("{0}/{1}", declaration.OfflineImport.DeclarationUcr, declaration.OfflineImport.DeclarationUcrPartNumber);
                    }
                    return declaration.OfflineImport.DeclarationUcr;
                }
                else
                {
                    if (!string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber))
                    {
                        return string.Format("{0}/{1}", declaration.SadHeader.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber);
                    }
                    return declaration.SadHeader.DeclarationUcr;
                }
            }
        }

        /// <summary>
        /// Acts as an upsert keyed by the into-warehouse declaration id. When no record exists, one
        /// is created with ducr and ducrPart; otherwise both generated fields are overwritten.
        /// </summary>
        public void SaveDucrDetailsForOutOfWarehouseDeclaration(Guid declarationId, string ducr, string ducrPart)
        {
            var manager = GetPersistenceManager();

            var query = new RdbQuery(typeof(OutOfWarehouseDucrs));
            query.AddClause(OutOfWarehouseDucrsDataRow.IntoWarehouseDeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);

            var outOfWhDucrs = manager.GetEntity<OutOfWarehouseDucrs>(query);

            if (outOfWhDucrs.IsNullEntity)
            {
                //create a new one
                OutOfWarehouseDucrs.Create(manager, declarationId, ducr, ducrPart);
            }
            else
            {
                outOfWhDucrs.GeneratedDeclarationUcr = ducr;
                outOfWhDucrs.GeneratedDeclarationUcrPart = ducrPart;
            }

            try
            {
                // SaveChanges runs in both branches, and any failure is logged and then rethrown.
                manager.SaveChanges();
            }
            catch (Exception e)
            {
                m_Logger.Error(x => x.Message("Unexpected exception occurred when saving a OutOfWarehouseDucrs").Exception(e));
                throw;
            }
        }

        public string GetDucrDetailsForOutOfWarehouseDeclaration(Guid intoWarehouseDeclarationId)
        {
            var manager = GetPersistenceManager();

            var query = new RdbQuery(typeof(OutOfWarehouseDucrs));
            query.AddClause(OutOfWarehouseDucrsDataRow.IntoWarehouseDeclarationIDEntityColumn, EntityQueryOp.EQ, intoWarehouseDeclarationId);

            // Uses the same lookup as SaveDucrDetailsForOutOfWarehouseDeclaration, so it reads
            // back what that method stored.
            var outOfWhDucrs = manager.GetEntity<OutOfWarehouseDucrs>(query);

            if (outOfWhDucrs.IsNullEntity)
            {
                return string.Empty;
            }
            // The result is "ucr/part" when a part was stored, otherwise just the UCR. When no
            // record exists, an empty string is returned.
            if (!string.IsNullOrEmpty(outOfWhDucrs.GeneratedDeclarationUcrPart))
            {
                return string.Format("{0}/{1}", outOfWhDucrs.GeneratedDeclarationUcr, outOfWhDucrs.GeneratedDeclarationUcrPart);
            }
            return outOfWhDucrs.GeneratedDeclarationUcr;
        }

        private void DoCustomReportMapping(IDeclarationReport domainObject, DeclarationReportView businessObject)
        {
            domainObject.DeclarationCreatedOn = businessObject.DeclarationCreatedOn;
            domainObject.CreatedBy = businessObject.UserName;

            // EntryReference is set only when EntryTime has a value; otherwise it keeps whatever
            // the domain object already held. The format is "EPU-number-date". In a .NET custom
            // format, the slash is replaced by the current culture's date separator.
            if (businessObject.EntryTime.HasValue)
            {
                domainObject.EntryReference = string.Format("{0}-{1}-{2}", businessObject.EntryEpuNumber, businessObject.EntryNumber, businessObject.EntryTime.Value.ToString("dd/MM/yyyy"));
            }

            // The comparison is exact and case-sensitive, so only "Air" selects the airport
            // fields. Every other mode, including null, uses the port fields.
            if (businessObject.Mode == "Air")
            {
                domainObject.Origin = businessObject.JobOriginAirPort;
                domainObject.Destination = businessObject.JobDestinationAirPort;
            }
            else
            {
                domainObject.Origin = businessObject.JobOriginPort;
                domainObject.Destination = businessObject.JobDestinationPort;
            }
        }

        private Item RetrieveItemByItemId(Guid declarationItemId, PersistenceManager manager)
        {
            m_Logger.Debug(x => x.Message("About to retrieve item details"));

            var query = new RdbQuery(typeof(Item));
            // Matches on the ItemID column. The single result comes from GetEntity.
            query.AddClause(ItemDataRow.ItemIDEntityColumn, EntityQueryOp.EQ, declarationItemId);

            return manager.GetEntity<Item>(query);
        }
    }
}
