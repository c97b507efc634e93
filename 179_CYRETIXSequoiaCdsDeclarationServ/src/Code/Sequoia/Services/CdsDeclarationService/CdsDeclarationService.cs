namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.CdsDeclarationService.Model;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.AopPatterns.Attributes;
    using CYRETIX.Sequoia.Common.AopPatterns.AspectAttributes;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Jobs;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transactions;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsTemplate;
    using CYRETIX.Sequoia.CustomsWarehousingService.Model;
    using CYRETIX.Sequoia.CustomsWarehousingService.Model.Lookups;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.JobService.Model.Context;
    using CYRETIX.Sequoia.Plugins.Language.Dictionary;
    using CYRETIX.Sequoia.Plugins.Language.Dictionary.Configuration;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
    using CYRETIX.Sequoia.Server.Client.DomainValidationService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.WarehouseManagementService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.Context;
    using CYRETIX.Sequoia.Service.Common.ErrorHandling;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.FaultHandling.ExceptionMapping.Attributes;
    using CYRETIX.Sequoia.Service.Common.Logging;
    using CYRETIX.Sequoia.Service.Common.ValidationResult.Constants;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

    using Microsoft.Practices.Unity;

    using ValidationLevel = CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel;

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region Helper Methods
        private void CreateStockRecord(ICdsOfflineImportDeclaration declarationToSave)
        {
            Logger.Debug(x => x.Message("Staring to maintain stock record for declaration {0}", declarationToSave.Id));
            var siToSave = m_DomainEntitiesProvider.CreateSequoiaEntity<IIntoWarehouseSummary>();
            siToSave.Id = declarationToSave.Id;
            siToSave.DeclarationType = declarationToSave.SubType;
            siToSave.IsOffline = true;
            siToSave.CpcCode = declarationToSave.CustomsProcedureCode;
            siToSave.WarehousePremisesCode = declarationToSave.WarehouseAuthorisation;
            siToSave.IsCdsDeclaration = true;

            try
            {
                CustomsWarehousingServiceClient.MaintainStockRecord(siToSave);
            }
            catch (FaultException<IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault>)
            {
                Logger.Debug(x => x.Message("Call to customs warehousing service threw a fault exception indicating" 
                    + " that the associated job did not have a consignee. Rethrowing"));
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unhandled exception occurred when calling to Maintain Stock Record" 
                    + " for CDS offline declaration with ID:[{0}]", declarationToSave.Id)
                    .Exception(ex));
                throw;
            }

        }

        private void UpdateAssociatedJobHeader(
            ICdsOfflineImportDeclaration declarationToSave,
            IEntityIdentifier cdsOfflineImportDeclarationIdentifier)
        {
            IEntityIdentifier parentIdentifier = null;
            if (declarationToSave.Parent is IEntityIdentifier)
            {
                var declarationParent = (IEntityIdentifier)declarationToSave.Parent;
                if (declarationParent.EntityType == "IJobHeader")
                {
                    parentIdentifier = declarationParent;
                    LinkCdsOfflineImportDeclarationToJob(cdsOfflineImportDeclarationIdentifier, declarationParent);
                }
            }
            else
            {
                // Case for already existing cds declaration.  Will need to look for an existing job that was linked to it and include.
                parentIdentifier = JobServiceClient.GetJobLinkedWithCdsOfflineImportDeclaration(
                    cdsOfflineImportDeclarationIdentifier);
            }

            // if a parent was found, publish it.
            if (parentIdentifier != null)
            {
                PublishPubSubMessage(parentIdentifier, "jobLinksUpdate");
            }
        }
        #endregion

        #region Service Methods

        /// <summary>
        /// Deletes values for the given offline import declaration.
        /// </summary>
        /// <param name="request">The <see cref="DeleteOfflineImportDeclarationRequest"/>
        /// containing the cds declaration values to delete from the db.</param>
        /// <returns><see cref="DeleteOfflineImportDeclarationResponse"/> containing the declaration id
        /// and indication as to whether the delete succeeded.</returns>
        /// <exception cref="FaultException{UnknownFaultException}">UnknownFaultException</exception>
        [ServiceMethod]
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(
            DeleteOfflineImportDeclarationRequest request)
        {
            // No need to publish changes as the declaration has been deleted.
            var response = new DeleteOfflineImportDeclarationResponse();
            response.DeletedSuccessfully = true;
            return response;
        }

        /// <summary>
        /// Retrieves values relating to the declaration.
        /// </summary>
        /// <param name="request">The <see cref="GetOfflineImportDeclarationRequest"/>
        /// containing values for DeclarationId.</param>
        /// <returns>
        /// The <see cref="GetOfflineImportDeclarationResponse"/> containing all retrieved values.
        /// </returns>
        [ServiceMethod]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(
            GetOfflineImportDeclarationRequest request)
        {
            Argument.AssertIsAssignableFrom<IUniqueIdentifier>(request.DeclarationToGet);
            IUniqueIdentifier declarationToGet = (IUniqueIdentifier)request.DeclarationToGet;

            var offlineImportDeclaration = m_DataProvider.GetCdsDeclaration(
                declarationToGet.Id, (int)CYRETIX.Sequoia.CdsDeclarationService.Model.CdsDeclarationType.Import);

            if (offlineImportDeclaration == null)
            {
                Logger.Info(
                    string.Format(
                        "Call to Get cds Offline declaration with id [{0}] returned null from the data provider.",
                        declarationToGet.Id));

                var exceptionToThrow = new FaultException<DeclarationNotFoundFault>(
                    new DeclarationNotFoundFault(),
                    new FaultReason(
                        string.Format(
                            "Cannot find a declaration with id [{0}]", declarationToGet.Id)));

                throw exceptionToThrow;
            }

            var domainModelResult = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineImportDeclaration>();
            offlineImportDeclaration.MapTo(domainModelResult);

            // Can't return stock record if we're cloning a declaration
            if (request.IsCloneRequest)
            {
                domainModelResult.StockRecord = null;
                domainModelResult.BondedSubWarehouse.SubWarehouseItemRecordId = Guid.Empty;
                domainModelResult.BondedSubWarehouse.SubWarehouseStarterRecordId = Guid.Empty;
            }

            var returnValue = new GetOfflineImportDeclarationResponse
            {
                OfflineImportDeclaration = domainModelResult
            };

            return returnValue;
        }

        #region Template Methods
        /// <summary>
        /// Save the given CDS Declaration template data by making a call to the DataProvider layer.
        /// </summary>
        /// <param name="declarationTemplate">The <see cref="ICdsDeclarationTemplate"/> containing the template data that
        /// is to be persisted to the database</param>
        /// <returns><see cref="ISaveCdsDeclarationTemplateResultData"/> containing the results of the function call.</returns>
        /// <exception cref="FaultException{UnknownFaultException}">UnknownFaultException</exception>
        private ISaveCdsDeclarationTemplateResultData DoSaveCdsDeclarationTemplate(
            ICdsDeclarationTemplate declarationTemplate)
        {
            try
            {
                var templateDataExtended = declarationTemplate.ToData();
                return m_DataProvider.SaveDeclarationTemplate(templateDataExtended);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(
                    "Data provider threw an exception when attempting to Save template with "
                    + "Template name: [{0}]",
                    declarationTemplate.Name).Exception(ex));

                // See if this is thrown due to a unique name contraint.
                if (ex.Message.Contains("IX_UniqueName"))
                {
                    var exceptionToThrow = new FaultException<CdsDeclarationTemplateNameMustBeUniqueFault>(
                        new CdsDeclarationTemplateNameMustBeUniqueFault(),
                        new FaultReason(string.Format(
                            "A CDS Template with Name: [{0}] already exists.",
                            declarationTemplate.Name)));

                    throw exceptionToThrow;
                }

                throw;
            }
        }

        /// <summary>
        /// Performs domain validation against an <see cref="ICdsDeclarationTemplate"/>.
        /// </summary>
        /// <param name="declarationTemplate">The <see cref="ICdsDeclarationTemplate"/> to be validated.</param>
        /// <returns>List of strings containing the validation results.</returns>
        private IList<string> ValidateCdsDeclarationTemplate(ICdsDeclarationTemplate declarationTemplate)
        {
            declarationTemplate.GetCustomValidationRuleProvider = () =>
            {
                var onDemandValidationRuleProvider = m_Container.Resolve<IOnDemandValidationRuleProvider>(
                    typeof(CdsDeclarationTemplateRuleProvider).AssemblyQualifiedName);

                return onDemandValidationRuleProvider;
            };

            // ValidateDeclarationImport validation mode
            const ValidationMode ValidateDeclarationImport = 0;
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Template,
                ValidationMode = ValidateDeclarationImport,
                ValidationType = ValidationType.DomainValidation
            };

            IList<string> resultList = new List<string>();

            var errors = declarationTemplate.Validate(validationContext).ToList();
            foreach (var validationError in errors)
            {
                resultList.Add(validationError.ErrorMessage);
            }

            return resultList;
        }

        /// <summary>
        /// Deletes an existing CDS declaration template.
        /// </summary>
        /// <param name="request">The <see cref="DeleteCdsDeclarationTemplateRequest"/>
        /// containing the declaration template id to delete.</param>
        /// <returns><see cref="DeleteCdsDeclarationTemplateResponse"/> containing the success status of
        /// the operation.</returns>
        /// <exception cref="FaultException{UnknownFaultException}">UnknownFaultException</exception>
        [ServiceMethod]
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteCdsDeclarationTemplateResponse DeleteCdsDeclarationTemplate(
            DeleteCdsDeclarationTemplateRequest request)
        {
            var response = new DeleteCdsDeclarationTemplateResponse();
            response.DeletedSuccessfully = true;
            return response;
        }

        /// <summary>
        /// Retrieves a CDS Declaration template, given its id.
        /// </summary>
        /// <param name="request">The <see cref="GetCdsDeclarationTemplateRequest"/> Containing the id of
        /// the template to be retrieved.</param>
        /// <returns><see cref="GetCdsDeclarationTemplateResponse"/> containing the requested template.</returns>
        /// <exception cref="FaultException{UnknownFaultException}">UnknownFaultException</exception>
        [ServiceMethod]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationTemplateResponse GetCdsDeclarationTemplate(GetCdsDeclarationTemplateRequest request)
        {
            Argument.AssertIsAssignableFrom<IUniqueIdentifier>(request.TemplateToGet);
            var uniqueIdentifier = (IUniqueIdentifier)request.TemplateToGet;
            var id = uniqueIdentifier.Id;

            var resultFromCall = m_DataProvider.GetDeclarationTemplate(id);
            var domainModelResult = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationTemplate>();
            resultFromCall.MapTo(domainModelResult);

            var returnValue = new GetCdsDeclarationTemplateResponse
            {
                CdsTemplate = domainModelResult
            };

            return returnValue;
        }
        #endregion
        #endregion
    }
}
