/*
 * Turns each finished background validation into notification messages. The binder subscribes to
 * the validator's ValidationFinished event and stores the latest results. It maps every failed
 * result to a NotificationMessage whose level comes from GetLevel, then shows them all in one
 * ShowMessages call. With no notification manager, the results are stored but nothing is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    internal class BackgroundEntityValidatorBinder
    {
        #region ValidationResultComparer class
        /// <summary>
        /// Treats two failed results as equal when their RuleName strings are equal, so results
        /// from the same rule collapse into one wherever this comparer is used. A null RuleName on
        /// the first argument, or in GetHashCode, throws NullReferenceException.
        /// </summary>
        class ValidationResultComparer : IEqualityComparer<IFailedValidationResult> 
        {
            #region IEqualityComparer<IFailedValidationResult> Members

            public bool Equals(IFailedValidationResult x, IFailedValidationResult y)
            {
                return x.RuleName.Equals(y.RuleName);
            }

            public int GetHashCode(IFailedValidationResult obj)
            {
                return obj.RuleName.GetHashCode();
            }

            #endregion
        }
        #endregion

        private readonly ValidationResultComparer m_Comparer = new ValidationResultComparer();
        private INotificationManager m_NotificationManager;

        /// <summary>
        /// This is replaced wholesale with each run's results and starts empty.
        /// </summary>
        private IEnumerable<IFailedValidationResult> m_ResultsList = new List<IFailedValidationResult>();

        public BackgroundEntityValidatorBinder(BackgroundEntityValidator validator,
            INotificationManager notificationManager)
        {
            m_NotificationManager = notificationManager;

            validator.ValidationFinished += ValidatorValidationFinished;
        }

        void ValidatorValidationFinished(object sender, ValidationFinishedEventArgs e)
        {
            m_ResultsList = e.ValidationResults;

            if (m_NotificationManager == null)
                return;

            //Map from validation result to notification msg.
            //NOTE: Introducing AutoMap dependence in here is not appropriate for a number of reasons
            //  but primarily due to changing requirements such that this may only be a temporary fix.
            var messages = e.ValidationResults.Select(validationResult => new NotificationMessage
                                                                              {
                                                                                  Message = validationResult.ErrorMessage,
                                                                                  MessageLevel = GetLevel(validationResult.ErrorType)
                                                                              }).ToArray();

            // ToArray above forces the mapping first, so an unrecognised validation type throws
            // before anything is shown and none of that run's messages appear.
            m_NotificationManager.Messages.ShowMessages(messages);
        }

        private static MessageLevel GetLevel(FailedValidationType type)
        {
            // V and W both map to Warning, C maps to Error and TruncateC maps to Fatal; any other
            // value throws ArgumentException.
            switch (type)
            {
                case FailedValidationType.V:
                    return MessageLevel.Warning;
                case FailedValidationType.W:
                    return MessageLevel.Warning;
                case FailedValidationType.C:
                    return MessageLevel.Error;
                case FailedValidationType.TruncateC:
                    return MessageLevel.Fatal;
                default:
                    throw new ArgumentException("Validation Type not recognised");

            }
        }
    }
}
