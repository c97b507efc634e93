using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.CdsMessageImplementation
{
  /// <summary>
  /// Maps the errors of a CDS notification message to CDS error entities.
  /// </summary>
    internal class GetErrorsFromNotificationMessageImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Private fields
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        #endregion Private fields
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GetErrorsFromNotificationMessageImpl"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">
        /// The Domain Entities Provider.
        /// </param>
        public GetErrorsFromNotificationMessageImpl(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        #endregion Constructor

        /// <summary>
        /// Get all the errors from the NotificationMessage.
        /// </summary>
        /// <param name="messageErrors">
        /// The message Errors.
        /// </param>
        /// <returns>
        /// The <see cref="ICdsError"/>.
        /// </returns>
        public IList<ICdsError> GetErrorsFromMessage(ICdsNotificationMessageErrorsData messageErrors)
        {
            List<ICdsError> errors = new List<ICdsError>();
            AddErrors(messageErrors, errors);
            return errors;
        }

        /// <summary>
        /// Add error to error list.
        /// </summary>
        /// <param name="errorResult">
        /// The error result.
        /// </param>
        /// <param name="errors">
        /// The errors.
        /// </param>
        private void AddErrors(ICdsNotificationMessageErrorsData errorResult, List<ICdsError> errors)
        {
            foreach (var result in errorResult.Results)
            {
                if (!string.IsNullOrEmpty(result.Message))
                {
                    Logger.Debug(x => x.Message("Mapping recursive errors from the notification error message."));

                    // Add error to error list 
                    ICdsError error = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsError>();
                    error.AdditionalInformation = GetAdditionalInformation(result.AdditionalInformationGroups);
                    string resultName = string.IsNullOrEmpty(result.Name) ? string.Format("[{0}]", result.Code) : string.Format("{0}", result.Name);
                    error.ErrorMessage = errorResult.Item == 0 ? string.Format("{0} - {1}", resultName, result.Message) : string.Format("{0} [{1}] - {2}", result.Name, errorResult.Item, result.Message);
                    errors.Add(error);
                }
                else if (errorResult.Code.Equals("68A"))
                {
                    AddItemErrors(result, errorResult.Item, errors);
                }
                else
                {
                    AddErrors(result, errors);
                }
            }
        }

        /// <summary>
        /// The get additional information.
        /// </summary>
        /// <param name="additionalInformationGroups">
        /// The additional information groups.
        /// </param>
        /// <returns>
        /// The <see cref="IList{ICdsErrorAdditionalInformation}"/>.
        /// </returns>
        private IList<ICdsErrorAdditionalInformation> GetAdditionalInformation(IList<ICdsNotificationMessageAdditionalInformationGroupData> additionalInformationGroups)
        {
            if (additionalInformationGroups == null || !additionalInformationGroups.Any())
            {
                return null;
            }

            IList<ICdsErrorAdditionalInformation> additionalInformation = new List<ICdsErrorAdditionalInformation>();
            foreach (var group in additionalInformationGroups)
            {
                if (group.Results != null && group.Results.Any())
                {
                    Logger.Debug(x => x.Message("Mapping Additional Information from the notification error message."));
                    FormatErrorsAdditionalInfo(group, additionalInformation);
                }
            }

            return additionalInformation;
        }

        /// <summary>
        /// Format Error Additional Information to an information list.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <param name="additionalInformation">
        /// The additional Information.
        /// </param>
        private void FormatErrorsAdditionalInfo(ICdsNotificationMessageAdditionalInformationGroupData group, IList<ICdsErrorAdditionalInformation> additionalInformation)
        {
          // Format additional information to list of info sent in message
          ICdsErrorAdditionalInformation information = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsErrorAdditionalInformation>();
          information.Information = new List<string>();
          foreach (var result in group.Results)
          {
            string infoMessage = string.Format("{0}{1}{2}", result.StatementCode, !string.IsNullOrEmpty(result.StatementCode) ? " - " : "", result.StatementDescription);
            information.Information.Add(infoMessage);
          }
          additionalInformation.Add(information);
        }

        /// <summary>
        /// Add Errors of A C68 message, treat the item number.
        /// </summary>
        /// <param name="errorResult">
        /// The error result.
        /// </param>
        /// <param name="itemNumber">
        /// The item number.
        /// </param>
        /// <param name="errors">
        /// The errors.
        /// </param>
        private void AddItemErrors(ICdsNotificationMessageErrorsData errorResult, int itemNumber, List<ICdsError> errors)
        {
            foreach (var result in errorResult.Results)
            {
                if (!string.IsNullOrEmpty(result.Message))
                {
                    Logger.Debug(x => x.Message("Adding mapped details to the errors list ."));

                    ICdsError error = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsError>();
                    error.ErrorMessage = errorResult.Item != default(int)
                                                ? string.Format("Item {0}: {1} [{2}] {3} {4}", itemNumber, result.Name, errorResult.Item, !string.IsNullOrEmpty(result.Name) ? "-" : "", result.Message)
                                                : string.Format("Item {0}: {1} {2} {3}", itemNumber, result.Name, !string.IsNullOrEmpty(result.Name) ? "-" : "", result.Message);

                    error.AdditionalInformation = GetAdditionalInformation(result.AdditionalInformationGroups);
                    errors.Add(error);
                }
                else
                {
                    AddItemErrors(result, itemNumber, errors);
                }
            }
        }
    }
}
