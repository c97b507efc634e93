/*
 * Validates a CTC declaration template locally and, if it passes, creates or updates it through
 * the CTC service client, reporting the outcome as a boolean. Local rule failures and server-side
 * validation faults are both shown through the validation dialog service under the same heading,
 * while any other exception is logged and shown as an alert. The caller gets false whenever the
 * template was not sent or the call failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;

namespace CYRETIX.Sequoia.Client.Ctc.TemplateManagers
{
    public class SaveCtcDeclarationTemplateManager : ISaveCtcDeclarationTemplateManager
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Fetched from the factory on every access rather than held in a field.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
            }
        }

        public SaveCtcDeclarationTemplateManager(
            IServiceClientFactory serviceClientFactory,
            IValidationDialogService validationDialogService,
            IMessageBoxService messageBoxService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;
        }

        public bool ValidateAndSaveTemplate(ICtcDeclarationTemplate ctcDeclarationTemplate, bool isSaveAs)
        {
            // The local check sits inside the try, so an exception from Validate itself also ends
            // in the logged alert; a typed validation fault from the server is caught before the
            // general handler and its messages become error results.
            try
            {
                if (!IsValidTemplate(ctcDeclarationTemplate))
                {
                    return false;
                }

                // True creates a new template on the server; false updates the existing one.
                if (isSaveAs)
                {
                    CtcServiceClient.CreateDeclarationTemplate(ctcDeclarationTemplate);
                }
                else
                {
                    CtcServiceClient.UpdateDeclarationTemplate(ctcDeclarationTemplate);
                }

                return true;
            }
            catch (System.ServiceModel.FaultException<CtcDeclarationTemplateValidationFault> faultEx)
            {
                // ReSharper disable CoVariantArrayConversion
                m_ValidationDialogService.CheckAndNotify(faultEx.Detail.ValidationErrors.
                    Select(x => new FailedValidationResult { ErrorMessage = x,
                        ErrorType = FailedValidationType.Error }).ToList(),
                    "Cannot save declaration template");
                // ReSharper restore CoVariantArrayConversion

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when saving a Ctc declaration Template").Exception(ex));

                m_MessageBoxService.Alert(
                    Resources.SaveCtcTemplateMessageCaption,
                    Resources.SaveCtcTemplateMessageInstruction,
                    Resources.SaveCtcDeclarationTemplateManagerUnexpectedExceptionMessage);

                return false;
            }
        }

        private bool IsValidTemplate(ICtcDeclarationTemplate objectToValidate)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // Every returned rule failure is recast as an Error-type result that keeps its message
            // and rule name, whatever severity it came with.
            List<FailedValidationResult> validationErrors = objectToValidate.Validate(validationContext)
                .Select(x => new FailedValidationResult
                {
                    ErrorMessage = x.ErrorMessage, RuleName = x.RuleName,
                    ErrorType = FailedValidationType.Error
                }).ToList();

            // With no failures the dialog is skipped and the save proceeds; otherwise
            // CheckAndNotify shows the list and its return value decides whether saving continues.
            return !validationErrors.Any() || m_ValidationDialogService.CheckAndNotify(validationErrors, 
                "Cannot save declaration template");
        }        

        /// <summary>
        /// GetCurrentMethod inside this static initializer resolves to the manager class, naming
        /// its log entries.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
