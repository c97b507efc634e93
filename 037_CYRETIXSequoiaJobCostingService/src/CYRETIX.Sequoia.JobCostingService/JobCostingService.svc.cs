using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Extensions;
using CYRETIX.Sequoia.Common.AopPatterns.WorkerThreadPool;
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
using CYRETIX.Sequoia.Service.Contracts.AddressesService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CommoditiesService.DataContracts;
using CYRETIX.Sequoia.JobCostingService.Model;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public AddTermsOfPaymentResponse AddTermsOfPayment(AddTermsOfPaymentRequest request)
        {
            var response = new AddTermsOfPaymentResponse();

            // Encapsulate the request in a try and if an exception thrown log and throw a fault.
            try
            {
                var addReponse = new AddTermsOfPaymentOperation(m_JobCostingDataProvider, m_DomainEntitiesProvider).Execute(request);

                response.Id = addReponse.Id;
                response.TermsOfPayment = addReponse.TermsOfPayment;
            }
#pragma warning disable 1696
            catch (Exception ex)
#pragma warning restore 1696
            {
                throw ; // NOTE: PostSharp aspects RE-throws a generic sequoia exception to the client so you no need to PP any exceptions in this method.
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVatCodesResponse GetVatCodes(GetVatCodesRequest request)
        {

            return new GetVatCodesResponse()
            {
                VatCodes = m_JobCostingDataProvider.GetVatCodes(request.SearchCriteria)
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVatCodeResponse GetVatCode(GetVatCodeRequest request)
        {

            return new GetVatCodeResponse()
            {
                VatCode = m_JobCostingDataProvider.GetVatCode(request.Id)
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateVatCodeResponse UpdateVatCode(UpdateVatCodeRequest request)
        {
            return new UpdateVatCodeResponse()
            {
                VatCode = m_JobCostingDataProvider.UpdateVatCode(request.VatCode)
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public AddVatCodeResponse AddVatCode(AddVatCodeRequest request)
        {
            return new AddVatCodeResponse()
            {
                VatCode = m_JobCostingDataProvider.AddVatCode(request.VatCode)
            };
        }

        #region CrmJobCostingDefaults

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCrmJobCostingDefaultResponse GetCrmJobCostingDefault(GetCrmJobCostingDefaultRequest request)
        {

            return new GetCrmJobCostingDefaultResponse()
            {
                CrmJobCostingDefault = m_JobCostingDataProvider.GetCrmJobCostingDefault(request.CrmIdentifier)
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCrmJobCostingDefaultResponse SaveCrmJobCostingDefault(SaveCrmJobCostingDefaultRequest request)
        {
            return new SaveCrmJobCostingDefaultResponse()
            {
                CrmJobCostingDefault = m_JobCostingDataProvider.SaveCrmJobCostingDefault(request.CrmJobCostingDefault)
            };
        }

        #endregion CrmJobCostingDefaults

        #region JobCostingHeader

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingHeaderResponse GetJobCostingHeader(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetJobCostingHeaderRequest request)
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            return new GetJobCostingHeaderResponse
            {
                JobCostingHeader = m_JobCostingDataProvider.GetJobCostingHeader(request.JobCostingId) != null
                    ? m_JobCostingDataProvider.GetJobCostingHeader(request.JobCostingId).ToDomain(m_DomainEntitiesProvider, m_LookupService).CloneWithCrmJobCostingSecurity(m_LookupService, credential)
                    : null
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveJobCostingHeaderResponse SaveJobCostingHeader(SaveJobCostingHeaderRequest request)
        {
            IJobCostingHeader domainObjectToSave;
            var response = new SaveJobCostingHeaderResponse();
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            request.JobCostingHeader = (IJobCostingHeader)request.JobCostingHeader.CloneWithCrmJobCostingSecurity(m_LookupService, credential);
            request.FillDataWithMissingParentExternalReference(JobServiceClient);
            var isNotCreatingANewJobCosting = request.JobCostingHeader.Id != Guid.Empty;
            if (isNotCreatingANewJobCosting)
            {
                var storedVersionOfJobCosting = m_JobCostingDataProvider.GetJobCostingHeader(request.JobCostingHeader.Id).ToDomain(m_DomainEntitiesProvider, m_LookupService);
                request.JobCostingHeader.CopyLinkedEntitiesToRequest(storedVersionOfJobCosting);
                request.JobCostingHeader.ParentIdentifier = storedVersionOfJobCosting.ParentIdentifier;
            }

            domainObjectToSave = request.JobCostingHeader;

            if (domainObjectToSave.IsDraft)
            {
                domainObjectToSave.IsFinalised = false;
                domainObjectToSave.JobCostingStatus = m_LookupService.GetSingleLookup<IJobCostingStatusLookup>($"Id = '{Sequoia.Common.Domain.Entities.EntityIdentifiers.JobCostingStatusLookup.Draft}'");
            }
            else
            {
                var validationResult = ValidateJobCostingHeader(domainObjectToSave);
                if (validationResult.Any())
                {
                    response.ValidationErrors = validationResult;
                    return response;
                }

                domainObjectToSave.IsFinalised = true;

                domainObjectToSave.JobCostingStatus = domainObjectToSave.IsFinalised
                                                          ? m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                                                              $"Id = '{Sequoia.Common.Domain.Entities.EntityIdentifiers.JobCostingStatusLookup.Finalised}'")
                                                          : m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                                                              $"Id = '{Sequoia.Common.Domain.Entities.EntityIdentifiers.JobCostingStatusLookup.Pending}'");
            }

            if (isNotCreatingANewJobCosting)
            {
                response.JobCostingHeader = UpdateExistingJobCostingHeader(domainObjectToSave);
            }
            else if (ParentEntityStillExists(domainObjectToSave.ParentIdentifier))
            {
                RemoveInvalidAccrualSaleAndDomainObjects(domainObjectToSave);

                var dataToSave = domainObjectToSave.ToData();
                SetCreatedAndModifiedValues(domainObjectToSave);

                response.JobCostingHeader =
                    m_JobCostingDataProvider.AddJobCostingHeader(dataToSave)
                                            .ToDomain(m_DomainEntitiesProvider, m_LookupService);

                if (response.JobCostingHeader.ChargeLines != null)
                {
                    response.JobCostingHeader.LeadShipmentNumber = JobServiceClient.UpdateExternalJobLeadShipmentNumber(response.JobCostingHeader);
                }

                JobServiceClient.UpdateJobJobCosting(response.JobCostingHeader, response.JobCostingHeader.ParentIdentifier);
            }
            else
            {
                const string msg = "Unable to save jobcosting as job, consolidation or eric may have been deleted.";
                response.ValidationErrors = new List<string> { msg };
                LogInformation($"{msg}  {response.DumpPropertyValues()}");

                // Since this should never occur from the UI as it has validation in place we're not going to return error codes.
            }

            return response;
        }

        private bool ParentEntityStillExists(IEntityIdentifier parentIdentifier)
        {
            if (parentIdentifier == null)
            {
                return false;
            }

            switch (parentIdentifier.EntityType)
            {
                case "IJobHeader":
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
            SetJobCostingStatusValueOnHeader(dataToSave);
            SetJobCostingStatusValueOnChargeLines(dataToSave);

            var data = m_JobCostingDataProvider.UpdateJobCostingHeader(dataToSave.ToData());

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var chargeLineImpl = new ChargeLineImpl(m_JobCostingDataProvider);
            chargeLineImpl.ManageChargeLines(dataToSave.Id, data.ChargeLines, credential.UserId, false);

            var result = data.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            JobServiceClient.UpdateJobCostingJobTaskIsCompletedState(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(result), result.IsFinalised);

            return result;
        }

        private void RemoveInvalidAccrualSaleAndDomainObjects(IJobCostingHeader dataToSave)
        {
            //Remove Accrual/Sales with Existing id and no data, otherwise update fullness error occurs.
            foreach (var chargeLine in dataToSave.ChargeLines)
            {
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

            if (dataToSave.CreatedBy == Guid.Empty)
            {
                dataToSave.CreatedBy = credential.UserId;
                dataToSave.CreatedOn = DateTime.Now;
            }
            dataToSave.ModifiedBy = credential.UserId;
            dataToSave.ModifiedOn = DateTime.Now;

            if (dataToSave.ChargeLines == null)
            {
                return;
            }

            foreach (var chargeLine in dataToSave.ChargeLines)
            {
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
            dataToSave.JobCostingStatus = dataToSave.IsFinalised
                           ? m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                                                               $"Id = '{Guid.Parse("402E1746-E68B-437F-B3E4-2D178EB56DFD")}'")
                           : m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(
                                                               $"Id = '{Guid.Parse("249DDFD3-10EF-4DE1-967A-6ACEAAB29ADE")}'");
        }

        private void SetJobCostingStatusValueOnChargeLines(IJobCostingHeader dataToSave)
        {
            if (dataToSave.ChargeLines == null || !dataToSave.ChargeLines.Any())
            {
                return;
            }

            var pendingStatusForAccrualsLookup =
                m_LookupService.GetSingleLookup<IAccrualStatusLookup>(
                    $"Id = '{new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA")}'");

            var pendingStatusForSaleLookup =
                m_LookupService.GetSingleLookup<ISaleStatusLookup>(
                    $"Id = '{new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187")}'");

            foreach (var chargeLine in dataToSave.ChargeLines)
            {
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
            var jobCostingValidationContext = new ValidationContext
                                                  {
                                                      ValidationLevel = ValidationLevel.ThrowException,
                                                      ValidationMode = ValidationMode.Immediate,
                                                      ValidationType = ValidationType.Complete
                                                  };

            var validationErrors = objectToValidate.Validate(jobCostingValidationContext).ToList();
            foreach (var validationError in validationErrors)
            {
                returnValue.Add(validationError.ErrorMessage);
            }
            return returnValue;
        }

        #endregion JobCostingHeader

        #region JobCostingEnterpriseConfiguration

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request)
        {

            var data = m_JobCostingDataProvider.GetEnterpriseConfiguration();
            return new GetJobCostingEnterpriseConfigurationResponse
            {
                JobCostingEnterpriseConfiguration = data?.ToDomain(m_DomainEntitiesProvider, m_LookupService)
            };
        }

        #endregion JobCostingEnterpriseConfiguration
    }
}
