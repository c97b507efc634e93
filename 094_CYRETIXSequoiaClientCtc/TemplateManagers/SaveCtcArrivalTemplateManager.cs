/*
 * Validates an arrival template locally, then creates or updates it through the Ctc service
 * client, and reports any problem to the user instead of throwing. ValidateAndSaveTemplate runs
 * IsValidTemplate first and calls the service only when that returns true, choosing create for a
 * save-as and update otherwise. Validation faults from the server become alert-type results shown
 * through the validation dialog service. Any other exception is logged and shown in a message box.
 * The caller gets true only when the service call returned without an exception.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;

namespace CYRETIX.Sequoia.Client.Ctc.TemplateManagers
{
    public class SaveCtcArrivalTemplateManager : ISaveCtcArrivalTemplateManager
    {
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;        
        /// <summary>
        /// The client is requested from the factory every time this property is read, rather than
        /// kept in a field.
        /// </summary>
        private ICtcServiceClient CtcServiceClient => m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
        /// <summary>
        /// The logger is keyed to this class through reflection on the static initializer's
        /// declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public SaveCtcArrivalTemplateManager(IValidationDialogService validationDialogService, IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory)
        {
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;            
            m_ServiceClientFactory = serviceClientFactory;
        }

        public bool ValidateAndSaveTemplate(ICtcArrivalTemplate ctcArrivalTemplate, bool isSaveAs)
        {            
            try
            {
                if(!IsValidTemplate(ctcArrivalTemplate))
                    return false;

                // A save-as must create a new template on the server; an ordinary save overwrites
                // the existing one.
                if (isSaveAs)
                    CtcServiceClient.CreateArrivalTemplate(ctcArrivalTemplate);
                else
                    CtcServiceClient.UpdateArrivalTemplate(ctcArrivalTemplate);

                return true;
            }
            catch (FaultException<CtcArrivalTemplateValidationFault> e)
            {
                // The fault carries only message strings, so each one becomes an alert result with
                // no rule name.
                var validationErrors = e.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Alert}).ToList();
                m_ValidationDialogService.CheckAndNotify(validationErrors, "Cannot save arrival template");
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when saving a Ctc declaration Template")
                    .Exception(ex));
                 // Returning false here, as in the other failure paths, makes the presenter keep
                 // the dialog open and restore the template's old name and description.
                 m_MessageBoxService.Alert("Save Arrival Template", Resources.SaveCtcTemplateMessageInstruction,
                     "An unexpected error occurred when saving a arrival template. See error logs");
                return false;
            }
        }        
        private bool IsValidTemplate(ICtcArrivalTemplate objectToValidate)
        {
            // Runs commit-type validation, with results collected up to Error level.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit,

            };

            var validationResults = objectToValidate.Validate(context).Select(x => new FailedValidationResult
            {
                ErrorMessage = x.ErrorMessage,
                RuleName = x.RuleName,
                ErrorType = FailedValidationType.Alert
            }).ToList();
           
            // With no failures the check passes without any dialog; otherwise the save continues
            // only if CheckAndNotify returns true.
            return (!validationResults.Any()) || m_ValidationDialogService.CheckAndNotify(validationResults, "Cannot save arrival template");
        }


    }
}
