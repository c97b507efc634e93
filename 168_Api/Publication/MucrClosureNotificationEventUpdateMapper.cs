/*
 * Builds the XML response for a Mucr closure event from the event's master UCR, a success flag and
 * its error messages, and serializes it with SerializeObjectToXml.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Api.Publication
{
    internal class MucrClosureNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<MucrClosureNotificationEvent>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(MucrClosureNotificationEvent businessObject)
        {
            try
            {
                // success is true exactly when the error list is empty. For example, two errors
                // give false, and both are copied into errorMessages below.
                var output = new mucrClosureNotification
                {
                    masterUcr = businessObject.Mucr,
                    success = businessObject.ErrorMessages.Count == 0
                };

                if (businessObject.ErrorMessages.Count > 0)
                {
                    foreach (var errorMessage in businessObject.ErrorMessages)
                    {
                        output.errorMessages.Add(errorMessage);
                    }
                }

                return output.SerializeObjectToXml();
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged.
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", ex));
                throw;
            }
        }
    }
}
