/*
 * Validates a business object and, when failures are found, shows them in one alert through the
 * message box service, returning whether the object passed. Overloads without a caption use the
 * ValidationError resource, and overloads with a FailedValidationType pass that type to the
 * object's validation call. Every alert body is built by GetValidationResultText, which puts each
 * failure on its own line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Implementation of a service that validates a domain entity and provides a message box to notify of the problem
    /// </summary>
    [Obsolete("Use ValidationDialogService instead")]
    public class ValidateBusinessObjectDialogService : IValidateBusinessObjectDialogService
    {
        protected IMessageBoxService MessageBoxService { get; set; }

        public ValidateBusinessObjectDialogService(IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
        }

        public bool ValidateAndNotify(CYRETIXBusinessObject businessObject)
        {
            return ValidateAndNotify(businessObject, Resources.ValidationError);
        }

        public bool ValidateAndNotify(CYRETIXBusinessObject businessObject, string failDialogCaption)
        {
            // The object counts as failed only when ValidateThis returns a non-empty List; null or
            // an empty list returns true with no alert.
            var failedValidationResults = businessObject.ValidateThis() as List<IFailedValidationResult>;
            if (failedValidationResults == null || failedValidationResults.Count == 0)
            {
                return true; // everything validated
            }

            ShowValidationMessage(failedValidationResults, failDialogCaption);

            return false; // there were some issues
        }

        /// <summary>
        /// Public so callers can show a result list they already hold; the caption is passed with a
        /// null main instruction.
        /// </summary>
        public void ShowValidationMessage(IList<IFailedValidationResult> validationResults, string failDialogCaption)
        {
            MessageBoxService.Alert(failDialogCaption, null,
                        GetValidationResultText(validationResults));
            
        }

        public bool ValidateAndNotify(CYRETIXBusinessObject businessObject,
            FailedValidationType validationType)
        {
            return ValidateAndNotify(businessObject, validationType, Resources.ValidationError);
        }

        public bool ValidateAndNotify(CYRETIXBusinessObject businessObject,
            FailedValidationType validationType, string failDialogCaption)
        {
            // Same rule as the untyped overload, except that the validation type is passed to
            // ValidateThis and the alert is raised here directly.
            var failedValidationResults =
                ((CYRETIXBusinessObject)businessObject).ValidateThis(validationType) as List<IFailedValidationResult>;

			if (failedValidationResults == null || failedValidationResults.Count == 0)
            {
                return true; // everything validated
            }

            // Notify
            MessageBoxService.Alert(failDialogCaption, null,
                        GetValidationResultText(failedValidationResults));

            return false; // there were some issues
        }

        /// <summary>
        /// Starts with the please-address-issues resource and a newline, then writes each message
        /// after "  -"; for messages A and B the text is the header, a newline, "  -A", a newline,
        /// "  -B", with no trailing newline.
        /// </summary>
        private static string GetValidationResultText(IList<IFailedValidationResult> results)
        {
            var validationString = new StringBuilder(Resources.ValidationPleaseAddressIssues);
            validationString.Append(Environment.NewLine);

            for (var i = 0; i < results.Count; i++)
            {
                validationString.Append("  -");
                validationString.Append(results[i].ErrorMessage);
                // The separator is skipped after the last item; an empty list leaves just the
                // header and one newline.
                if (i < results.Count - 1)
                {
                    validationString.Append(Environment.NewLine);
                }
            }

            return validationString.ToString();
        }
    }
}
