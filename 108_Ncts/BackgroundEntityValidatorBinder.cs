/*
 * Turns the results of each finished background validation into notification messages. The binder
 * subscribes to the validator's ValidationFinished event when it is built and keeps the latest
 * result set. When a notification manager was supplied, it shows one message for each failed
 * result, with the level mapped from the result's type. ValidationFinishedEventArgs carries the
 * results from validator to binder.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Ncts
{
    internal class ValidationFinishedEventArgs : EventArgs
    {
        public IEnumerable<IFailedValidationResult> ValidationResults { get; set; }
    }

    internal class BackgroundEntityValidatorBinder
    {
        private readonly INotificationManager m_NotificationManager;
        private IEnumerable<IFailedValidationResult> m_ResultsList = new List<IFailedValidationResult>();
        private readonly ValidationResultComparer m_Comparer = new ValidationResultComparer();

        /// <summary>
        /// A null validator throws at the subscription; a null notificationManager is accepted and
        /// only turns off display.
        /// </summary>
        public BackgroundEntityValidatorBinder(BackgroundEntityValidator validator, INotificationManager notificationManager)
        {
            m_NotificationManager = notificationManager;
            validator.ValidationFinished += ValidatorValidationFinished;
        }

        private void ValidatorValidationFinished(object sender, ValidationFinishedEventArgs e)
        {
            // The stored set is replaced, not merged, on every run, and it is kept even when
            // nothing is shown.
            m_ResultsList = e.ValidationResults;
            if (m_NotificationManager == null)
            {
                return;
            }
            m_NotificationManager.Messages.ShowMessages(e.ValidationResults.Select(
                validationResult => new NotificationMessage
                {
                    Message = validationResult.ErrorMessage,
                    MessageLevel = GetLevel(validationResult.ErrorType)
                }).ToArray());
            
        }

        /// <summary>
        /// Error and Information both map to MessageLevel.Error, Alert to Warning and None to
        /// Hidden; any other value throws ArgumentException, which leaves the event handler while
        /// ToArray builds the messages.
        /// </summary>
        private static MessageLevel GetLevel(FailedValidationType type)
        {
            switch (type)
            {
                case FailedValidationType.Error:
                    return MessageLevel.Error;
                case FailedValidationType.Information:
                    return MessageLevel.Error;
                case FailedValidationType.Alert:
                    return MessageLevel.Warning;
                case FailedValidationType.None:
                    return MessageLevel.Hidden;
                default:
                    throw new ArgumentException("Validation Type not recognised");
            }
        }

        /// <summary>
        /// Two results count as equal when their RuleName values match, whatever their message or
        /// type; RuleName must not be null on x or on the object being hashed.
        /// </summary>
        private class ValidationResultComparer : System.Collections.Generic.IEqualityComparer<IFailedValidationResult>
        {
            public bool Equals(IFailedValidationResult x, IFailedValidationResult y)
            {
                return x.RuleName.Equals(y.RuleName);
            }

            public int GetHashCode(IFailedValidationResult obj)
            {
                return obj.RuleName.GetHashCode();
            }
        }



    }
}
