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
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsTemplate;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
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
                    JobServiceClient.LinkCdsOfflineImportDeclarationToJob(declarationParent, cdsOfflineImportDeclarationIdentifier);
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

        // DeleteOfflineImportDeclaration: duplicate of the copy in CdsDeclarationService.OfflineImports.cs (this one is another version), which builds

        // GetOfflineImportDeclaration: duplicate of the copy in CdsDeclarationService.OfflineImports.cs (this one is another version), which builds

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
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidateDeclarationImport,
                ValidationType = ValidationType.Commit
            };

            IList<string> resultList = new List<string>();

            var errors = declarationTemplate.Validate(validationContext).ToList();
            foreach (var validationError in errors)
            {
                resultList.Add(validationError.ErrorMessage);
            }

            return resultList;
        }

        // DeleteCdsDeclarationTemplate: duplicate of the copy in CdsDeclarationService.OfflineImports.cs (this one is another version), which builds

        // GetCdsDeclarationTemplate: duplicate of the copy in CdsDeclarationService.TemplatesAndDocumentUploads.cs (this one is another version), which builds
        #endregion
        #endregion
    }
}
