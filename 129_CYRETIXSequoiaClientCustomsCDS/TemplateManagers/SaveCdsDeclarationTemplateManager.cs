/*
 * Validates a CDS declaration template on the client and, if it passes, saves it through the CDS
 * declaration service client, turning the reply into a SavedTemplateMetaData. Validation failures
 * are reported through the validation dialog service. Known service faults and any other exception
 * become a dialog or message box alert. Every failure path returns null instead of throwing, so
 * callers treat null as "not saved" and a non-null result as the saved row version and identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateManagers
{
    class SaveCdsDeclarationTemplateManager : ISaveCdsDeclarationTemplateManager
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_DialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IOnDemandClientValidationRuleProvider m_CdsTemplateRuleProvider;


        /// <summary>
        /// Shared by all instances; the logger is keyed to the declaring type, found by reflection
        /// when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Asks the factory for a client on every access; nothing is cached in this class.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient { get { return m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>(); } }

        public SaveCdsDeclarationTemplateManager(IServiceClientFactory serviceClientFactory, IValidationDialogService dialogService, IMessageBoxService messageBoxService, IOnDemandClientValidationRuleProvider cdsTemplateRuleProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DialogService = dialogService;
            m_MessageBoxService = messageBoxService;
            m_CdsTemplateRuleProvider = cdsTemplateRuleProvider;
            
        }

        public SavedTemplateMetaData ValidateAndSaveTemplate(ICdsDeclarationTemplate cdsDeclarationTemplate)
        {
            // Attached before validation so the template's Validate call can reach the on-demand
            // rule provider; it stays attached after this method returns.
            cdsDeclarationTemplate.GetCustomValidationRuleProvider = () => m_CdsTemplateRuleProvider;
            // Validation sits inside the try as well, so an exception thrown by Validate also ends
            // in the generic handler below.
            try
            {
                // A failed validation has already been reported to the user by CheckAndNotify, so
                // the method only returns null.
                if (!IsValidTemplate(cdsDeclarationTemplate))
                {
                    return null;
                }

                var saveResult = CdsDeclarationServiceClient.SaveCdsDeclarationTemplate(cdsDeclarationTemplate);
                var savedTemplateMetaData = new SavedTemplateMetaData()
                {
                    RowVersion = saveResult.RowVersion,
                    TemplateEntityIdentifier = saveResult.TemplateIdentifier,
                };
                return savedTemplateMetaData;
            }
            catch (System.ServiceModel.FaultException<CdsDeclarationTemplateNameMustBeUniqueFault>)
            {
                // A duplicate-name fault is shown like a client-side validation error, through the
                // same dialog, as one result built here with no rule name.
                var failedResults = new List<FailedValidationResult>
                {
                    new FailedValidationResult
                    {
                        ErrorType = FailedValidationType.ValidationError,
                        ErrorMessage = Resources.TemplateNameMustBeUniqueErrorMessage
                    }
                };
                m_DialogService.CheckAndNotify(failedResults);
                return null;

            }
            catch (System.ServiceModel.FaultException<CdsDeclarationTemplateUpdateConflictFault>)
            {
                // An update conflict fault is reported with the standard caption and instruction,
                // but unlike the validation fault below it is not logged and passes no icon.
                m_MessageBoxService.Alert(Resources.SaveCdsTemplateMessageCaption, 
                    Resources.SaveCdsTemplateMessageInstruction, 
                    Resources.SaveCdsTemplateMessageText);
                return null;
            }
            catch (System.ServiceModel.FaultException<CdsDeclarationTemplateValidationFault> ex)
            {
                // Validation faults raised by the service are logged with the exception and then
                // shown with an error icon.
                Logger.Error(x=>x.Message("A CDS declaration validation fault exception occurred when saving a Cds Template").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCdsTemplateMessageCaption, 
                    Resources.SaveCdsTemplateMessageInstruction, 
                    Resources.SaveCdsTemplateValidationFaultMessageText, DialogIcon.Error);
                return null;
            }
            catch (Exception ex)
            {
                // Because this catch comes last, it only receives exceptions that none of the
                // fault handlers above matched, including failures from validation or from the
                // service call itself.
                Logger.Error(x => x.Message("An unexpected exception occurred when saving a Cds Template").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCdsTemplateMessageCaption, 
                    Resources.SaveCdsTemplateMessageInstruction, 
                    Resources.SaveCdsDeclarationTemplateManagerUnexpectedExceptionMessage);
                return null;
            }
        }

        /// <summary>
        /// Runs commit-type validation up to error level and maps each failure into a
        /// FailedValidationResult. It returns whatever CheckAndNotify returns, and the caller
        /// treats true as permission to save. An empty error list is still passed through
        /// CheckAndNotify.
        /// </summary>
        private bool IsValidTemplate(ICdsDeclarationTemplate objectToValidate)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // ToList materialises the results so CheckAndNotify receives a concrete list rather
            // than a deferred query.
            var errors = objectToValidate.Validate(validationContext).Select(x =>new FailedValidationResult
            {
                ErrorMessage = x.ErrorMessage,
                RuleName = x.RuleName,
                ErrorType = FailedValidationType.ValidationError
            }).ToList();

            return m_DialogService.CheckAndNotify(errors);

        }
    }
}
