/*
 * Checks a set of failed validation results and, when it holds any, shows them in a modal
 * ValidationResultsDialog before reporting failure. Every overload returns true at once for an
 * empty set and false once the dialog closes, so callers can treat the result as permission to go
 * on saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services {
    public class ValidationDialogService : IValidationDialogService {
        public bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults) {
            // Uses the resource text for changes that cannot be saved as the dialog caption.
            return CheckAndNotify(validationResults, Resources.CannotSaveChangesText);   
        }

        public bool CheckAndNotify(System.Collections.Generic.IEnumerable<IFailedValidationResult> validationResults, string caption) {
            // Count() enumerates the whole sequence and throws on a null argument; an empty
            // sequence means nothing failed, so no dialog appears.
            if (validationResults.Count() == 0) {
                return true;
            }
            var dialog = new ValidationResultsDialog();
            dialog.SetValidationResults(validationResults, caption);
            // ShowDialog blocks until the user closes the dialog, so false is returned only
            // afterwards.
            dialog.ShowDialog();
            return false;
        }

        public bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults, string caption, string message) {
            if (validationResults.Count() == 0) {
                return true;
            }
            var dialog = new ValidationResultsDialog();
            dialog.SetValidationResults(validationResults, caption, message);
            dialog.ShowDialog();            
            return false;
        }

        public bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults, string caption, string message, string hyperlink) {
            if (validationResults.Count() == 0) {
                return true;
            }
            var dialog = new ValidationResultsDialog();
            // Same flow as the other overloads, with the extra hyperlink text passed through to
            // the dialog.
            dialog.SetValidationResults(validationResults, caption, message, hyperlink);
            dialog.ShowDialog();
            return false;
        }
    }
}
