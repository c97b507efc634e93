/*
 * Helper steps for saving a job costing header: checking that its parent entity still exists,
 * stamping audit fields, stripping incomplete accrual and sale objects from charge lines,
 * assigning statuses, and validating before a commit. UpdateExistingJobCostingHeader is the one
 * path shown that chains several steps. It sets statuses on the header and its charge lines,
 * persists the header through the data provider, and manages the returned charge lines under the
 * calling user's id. It then converts the saved data back to a domain object and pushes the
 * finalised flag to the job service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.JobCostingService.Model;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        // AddTermsOfPayment, GetVatCodes, GetVatCode, UpdateVatCode, AddVatCode: copies of another version (domain objects in the requests and responses); the ones that build are in JobCostingService.TermsAndVatCodes.cs

        #region CrmJobCostingDefaults

        // GetCrmJobCostingDefault, SaveCrmJobCostingDefault: copies of another version (domain objects in the requests and responses); the ones that build are in JobCostingService.TermsAndVatCodes.cs

        #endregion CrmJobCostingDefaults

        #region JobCostingHeader

        // SaveJobCostingHeader: copies of another version (domain objects in the requests and responses); the ones that build are in JobCostingService.CostingCache.cs

        private bool ParentEntityStillExists(IEntityIdentifier parentIdentifier)
        {
            // A missing identifier counts as "parent gone" and returns false instead of throwing.
            if (parentIdentifier == null)
            {
                return false;
            }

            // Dispatch is on the EntityType string, so an unrecognised type falls to the default
            // and reports false. For example, EntityType "IShipment" with a shipment found by Id
            // gives true.
            switch (parentIdentifier.EntityType)
            {
                case "IJobHeader":
                    // Jobs and shipments are looked up by Id alone, while consolidations and
                    // Quanebex inventory are looked up by the whole identifier.
                    return JobServiceClient.GetJob((parentIdentifier).Id, m_DomainEntitiesProvider)!=null;
                case "IShipment":
                    return ShipmentServiceClient.GetShipment((parentIdentifier).Id) != null;
                case "IConsolidation":
                    return ConsolidationServiceClient.GetConsolidation((parentIdentifier)) != null;
                case "IQuanebexInventory":
                    return QuanebexServiceClient.GetQuanebexInventory((parentIdentifier)) != null;
                default:
                    return false;
            }
        }

        private IJobCostingHeader UpdateExistingJobCostingHeader(IJobCostingHeader dataToSave)
        {
            // Statuses must be set before ToData is called so that the converted data sent to the
            // provider carries them.
            SetJobCostingStatusValueOnHeader(dataToSave);
            SetJobCostingStatusValueOnChargeLines(dataToSave);

            // The data returned by the provider, not the input, is what the charge line handling
            // and the result are built from.
            var data = m_JobCostingDataProvider.UpdateJobCostingHeader(dataToSave.ToData());

            // The user id comes from the caller of the current service operation, so this relies
            // on OperationContext.Current.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var chargeLineImpl = new ChargeLineImpl(m_JobCostingDataProvider);
            // The header Id and the charge lines as returned by the update are handed on, together
            // with the caller's user id.
            chargeLineImpl.ManageChargeLines(dataToSave.Id, data.ChargeLines, credential.UserId, false);

            // Converts the saved data back to a domain header, resolving entities and lookups
            // through the injected providers.
            var result = data.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            // The job's costing task completed state is set from IsFinalised of the saved result,
            // so it follows what was stored rather than what was sent.
            JobServiceClient.UpdateJobCostingJobTaskIsCompletedState(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(result), result.IsFinalised);

            return result;
        }

        private void RemoveInvalidAccrualSaleAndDomainObjects(IJobCostingHeader dataToSave)
        {
            //Remove Accrual/Sales with Existing id and no data, otherwise update fullness error occurs.
            foreach (var chargeLine in dataToSave.ChargeLines)
            {
                // Expects ChargeLines to be non-null; each call touches only its own property, so
                // the order of the two calls does not matter.
                RemoveEmptySalesDomainObject(chargeLine);
                RemoveEmptyAccrualDomainObject(chargeLine);
            }
        }

        private void RemoveEmptyAccrualDomainObject(IChargeLine chargeLine)
        {
            if (chargeLine.Accrual == null)
            {
                return;
            }
            // Missing any one of the six values discards the whole accrual. For example, an
            // accrual with Amount set but Supplier null becomes null.
            if (!chargeLine.Accrual.AccrualInGbp.HasValue ||
                !chargeLine.Accrual.Amount.HasValue ||
                chargeLine.Accrual.Currency == null ||
                !chargeLine.Accrual.ExchangeRate.HasValue ||
                chargeLine.Accrual.VatCode == null ||
                chargeLine.Accrual.Supplier == null)
            {
                chargeLine.Accrual = null;
            }
        }

        private void RemoveEmptySalesDomainObject(IChargeLine chargeLine)
        {
            if (chargeLine.Sale == null)
            {
                return;
            }
            // A sale needs five values; unlike an accrual, it has no supplier requirement.
            if (!chargeLine.Sale.SaleInGbp.HasValue ||
                !chargeLine.Sale.Amount.HasValue ||
                chargeLine.Sale.Currency == null ||
                !chargeLine.Sale.ExchangeRate.HasValue ||
                chargeLine.Sale.VatCode == null)
            {
                chargeLine.Sale = null;
            }
        }

        private void SetCreatedAndModifiedValues(IJobCostingHeader dataToSave)
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // An empty CreatedBy marks a record not yet stamped, so Created fields are set once
            // while Modified fields are overwritten on every save; times use local DateTime.Now.
            if (dataToSave.CreatedBy == Guid.Empty)
            {
                dataToSave.CreatedBy = credential.UserId;
                dataToSave.CreatedOn = DateTime.Now;
            }
            dataToSave.ModifiedBy = credential.UserId;
            dataToSave.ModifiedOn = DateTime.Now;

            // A header with no charge lines still receives its own audit stamp before returning.
            if (dataToSave.ChargeLines == null)
            {
                return;
            }

            foreach (var chargeLine in dataToSave.ChargeLines)
            {
                // Null entries in the list are skipped rather than failing the loop.
                if (chargeLine == null)
                {
                    continue;
                }
                if (chargeLine.CreatedBy == Guid.Empty)
                {
                    chargeLine.CreatedBy = credential.UserId;
                    chargeLine.CreatedOn = DateTime.Now;
                }
                chargeLine.ModifiedBy = credential.UserId;
                chargeLine.ModifiedOn = DateTime.Now;

                // Accrual and sale follow the same once-created, always-modified rule as their
                // charge line.
                var accrual = chargeLine.Accrual;
                if (accrual != null)
                {
                    if (accrual.CreatedBy == Guid.Empty)
                    {
                        accrual.CreatedBy = credential.UserId;
                        accrual.CreatedOn = DateTime.Now;
                    }
                    accrual.ModifiedBy = credential.UserId;
                    accrual.ModifiedOn = DateTime.Now;
                }

                var sale = chargeLine.Sale;
                if (sale != null)
                {
                    if (sale.CreatedBy == Guid.Empty)
                    {
                        sale.CreatedBy = credential.UserId;
                        sale.CreatedOn = DateTime.Now;
                    }
                    sale.ModifiedBy = credential.UserId;
                    sale.ModifiedOn = DateTime.Now;
                }
            }
        }

        private void SetJobCostingStatusValueOnHeader(IJobCostingHeader dataToSave)
        {
            // IsFinalised selects one of two fixed lookup Ids, and the Guid is formatted into a
            // filter string for the lookup service.
            dataToSave.JobCostingStatus = dataToSave.IsFinalised
                           ? m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                                                               $"Id = '{Guid.Parse("402E1746-E68B-437F-B3E4-2D178EB56DFD")}'")
                           : m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                                                               $"Id = '{Guid.Parse("249DDFD3-10EF-4DE1-967A-6ACEAAB29ADE")}'");
        }

        private void SetJobCostingStatusValueOnChargeLines(IJobCostingHeader dataToSave)
        {
            // When there are no lines, the method returns before either status lookup is fetched.
            if (dataToSave.ChargeLines == null || !dataToSave.ChargeLines.Any())
            {
                return;
            }

            // Each lookup is fetched once outside the loop, so every line that needs a status
            // shares the same lookup instance.
            var pendingStatusForAccrualsLookup =
                m_LookupService.GetSingleLookup<IAccrualStatusLookup>(
                    $"Id = '{new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA")}'");

            var pendingStatusForSaleLookup =
                m_LookupService.GetSingleLookup<ISaleStatusLookup>(
                    $"Id = '{new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187")}'");

            foreach (var chargeLine in dataToSave.ChargeLines)
            {
                // An accrual or sale that already has a status keeps it; only a null status is
                // filled in.
                if (chargeLine.Accrual != null && chargeLine.Accrual.AccrualStatus == null)
                {
                    chargeLine.Accrual.AccrualStatus = pendingStatusForAccrualsLookup;
                }
                if (chargeLine.Sale != null && chargeLine.Sale.SaleStatus == null)
                {
                    chargeLine.Sale.SaleStatus = pendingStatusForSaleLookup;
                }
            }
        }

        private IList<string> ValidateJobCostingHeader(IJobCostingHeader objectToValidate)
        {
            IList<string> returnValue = new List<string>();
            // Runs commit-type validation at levels up to Error.
            var jobCostingValidationContext = new ValidationContext
                                                  {
                                                      ValidationLevel = ValidationLevel.Error,
                                                      ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                      ValidationType = ValidationType.Commit
                                                  };

            // Only the messages are kept, in the order they are returned, and an empty list means
            // the header passed validation.
            var validationErrors = objectToValidate.Validate(jobCostingValidationContext).ToList();
            foreach (var validationError in validationErrors)
            {
                returnValue.Add(validationError.ErrorMessage);
            }
            return returnValue;
        }

        #endregion JobCostingHeader

        #region JobCostingEnterpriseConfiguration

        // GetEnterpriseConfiguration: copies of another version (domain objects in the requests and responses); the ones that build are in JobCostingService.CostingCache.cs

        #endregion JobCostingEnterpriseConfiguration
    }
}
