/*
 * Reads and upserts the CRM job-costing default record for an account through the job-costing data
 * provider. An upsert first validates the domain object at commit level, and any errors abort it
 * with a WCF FaultException before the store is touched. It then looks for a stored record keyed
 * by the parent account id and either updates that record in place or inserts a new one. A new
 * record with an empty currency list gets the currency whose lookup code is GBP. After an update
 * the record is read again, so the caller always receives the stored state.
 */
namespace CYRETIX.Sequoia.JobCostingService.CrmDataImplementation
{
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.JobCostingService.Model;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

    internal class CrmDefaultDataImpl
    {
        private readonly IJobCostingDataProvider m_DataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// One logger per declaring type, shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal CrmDefaultDataImpl(IJobCostingDataProvider dataProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DataProvider = dataProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The provider's result is passed through unchanged; the upsert path treats a null result
        /// from the same call as "no record yet".
        /// </summary>
        internal IJobCostingCrmJobCostingDefaultData GetCrmDefaultData(IEntityIdentifier accountIdentifier)
        {
            return m_DataProvider.GetCrmJobCostingDefault(accountIdentifier.Id);
        }

        internal IJobCostingCrmJobCostingDefaultData UpsertCrmDefaultData(Common.Domain.Entities.JobCosting.ICrmJobCostingDefault dataToSave)
        {
            // Validation comes first, so invalid input causes neither a read nor a write.
            this.ValidateCrmJobCostingDefaultData(dataToSave);

            // The parent account id is the key, so each account is expected to have at most one
            // default record.
            var existingData = m_DataProvider.GetCrmJobCostingDefault(dataToSave.Parent.Id);
            if (existingData != null)
            {
                this.UpdateExistingRecord(existingData, dataToSave);
                // The update call returns nothing, so the record is fetched again to give the
                // caller the saved values.
                existingData = m_DataProvider.GetCrmJobCostingDefault(dataToSave.Parent.Id);
            }
            else
            {
                existingData = this.SaveNewRecord(dataToSave);            
            }

            return existingData;
        }

        private void UpdateExistingRecord(IJobCostingCrmJobCostingDefaultData dataToUpdate, Common.Domain.Entities.JobCosting.ICrmJobCostingDefault dataToSave)
        {
            Logger.Debug(x => x.Message(string.Format("Updating CRM Job Costing Default Data with ID {0}", dataToUpdate.CrmJobCostingDefaultId)));

            var updatedData = dataToSave.ToData();
            // The stored id is copied onto the freshly mapped data so the update is keyed to the
            // existing row rather than to whatever id the mapping produced.
            updatedData.CrmJobCostingDefaultId = dataToUpdate.CrmJobCostingDefaultId;        

            m_DataProvider.UpdateCrmJobCostingDefaultData(updatedData);         
        }

        private IJobCostingCrmJobCostingDefaultData SaveNewRecord(Common.Domain.Entities.JobCosting.ICrmJobCostingDefault dataToSave)
        {
            Logger.Debug(x => x.Message(string.Format("Creating new CRM Job Costing Default Data for Account with ID {0}", dataToSave.Parent.Id)));

            // The GBP default applies only when the list is empty; a list with any entries is
            // saved exactly as given.
            var newdata = dataToSave.ToData();

            //default currency is GBP when none is given.
            if (!newdata.CurrencyList.Any())
            {
                var gbpCurrency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", "GBP");
                newdata.CurrencyList.Add(gbpCurrency.Id);
            }

            return m_DataProvider.AddCrmJobCostingDefaultData(newdata);
        }

        private void ValidateCrmJobCostingDefaultData(Common.Domain.Entities.JobCosting.ICrmJobCostingDefault dataToValidate)
        {
            // Commit-type validation, reporting issues up to Error level.
            var validationContext = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };

            var resultErrors = dataToValidate.Validate(validationContext).ToArray();

            // With no errors the method returns and the caller carries on.
            if (!resultErrors.Any())
            {
                return;
            }

            // Only the error messages are carried into the fault sent back to the client.
            var validationFault = new JobCostingCrmJobCostingDefaultValidationFault { ValidationErrors = resultErrors.Select(x => x.ErrorMessage).ToList() };

            throw new FaultException<JobCostingCrmJobCostingDefaultValidationFault>(validationFault, new FaultReason("CRM Job Costing Default Data is invalid"));
        }
    }
}
