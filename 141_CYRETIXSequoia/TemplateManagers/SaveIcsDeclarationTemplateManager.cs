/*
 * Checks an ICS declaration template locally and, if it passes, sends it to the ICS declaration
 * service as either a new template or an update. Problems are reported to the user rather than
 * thrown. Local validation failures and server-side validation faults both go through the
 * validation dialog service, and any other exception is logged and shown as a generic alert. The
 * returned bool says whether the save went through.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Ics.TemplateManagers
{
    public class SaveIcsDeclarationTemplateManager : ISaveIcsDeclarationTemplateManager
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;

        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private IIcsDeclarationServiceClient IcsServiceClient
        {
            // A client is requested from the factory on each access instead of being held in a
            // field.
            get { return m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>(); }
        }

        public SaveIcsDeclarationTemplateManager(IServiceClientFactory serviceClientFactory, IValidationDialogService validationDialogService, IMessageBoxService messageBoxService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;
        }

        public bool ValidateAndSaveTemplate(IIcsDeclarationTemplate icsDeclarationTemplate, bool isSaveAs)
        {
            try
            {
                if (!IsValidTemplate(icsDeclarationTemplate))
                {
                    return false;
                }

                // When isSaveAs is true a new template is created on the service; otherwise the
                // existing template is updated.
                if (isSaveAs)
                {
                    IcsServiceClient.CreateIcsDeclarationTemplate(icsDeclarationTemplate);
                }
                else
                {
                    IcsServiceClient.UpdateIcsDeclarationTemplate(icsDeclarationTemplate);
                }

                return true;
            }
            catch (System.ServiceModel.FaultException<IcsDeclarationTemplateValidationFault> ex)
            {
                // Server-side validation errors arrive as plain strings, so each one becomes an
                // Error-type result with no rule name and is shown in the same dialog as local
                // failures; the save still returns false.
                m_ValidationDialogService.CheckAndNotify(ex.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }).ToList(), "Cannot save declaration template");
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception, including one thrown during local validation, is logged in
                // full while the user sees only a generic message.
                Logger.Error(x => x.Message("An unexpected exception occurred when saving a ICS declaration Template").Exception(ex));
                m_MessageBoxService.Alert("Save Declaration Template", "Unable to save", "An unexpected error occurred when saving a Declaration Template. See error logs");
                return false;
            }
        }

        private bool IsValidTemplate(IIcsDeclarationTemplate objectToValidate)
        {
            var context = new ValidationContext() { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType.Commit };
            // Each returned result is mapped to an Error-type failure whatever its own severity,
            // keeping its message and rule name.
            var validationResults = objectToValidate.Validate(context).Select(x => new FailedValidationResult { ErrorMessage = x.ErrorMessage, RuleName = x.RuleName, ErrorType = FailedValidationType.Error }).ToList();

            if (validationResults.Any())
            {
                // When failures exist, the save proceeds only if CheckAndNotify returns true, so
                // the dialog service decides; with no failures the dialog is skipped.
                return m_ValidationDialogService.CheckAndNotify(validationResults, "Cannot save declaration template");
            }

            return true;
        }
    }
}
