/*
 * Converts a declaration-error internal payload into XML. It copies the local and movement
 * reference numbers, then builds one contract error per payload error, each with its own list of
 * numbered additional-information groups. The message is serialized, and any exception is logged
 * and rethrown.
 */
namespace CYRETIX.Sequoia.Api.Publication
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain.Cds;
    using CYRETIX.Sequoia.Api.Contracts;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public class CdsDeclarationErrorNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<CdsDeclarationErrorNotificationInternalPayload>
    {
        /// <summary>
        /// The logger is shared across instances and named after this mapper through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The parameter is named from; all reads go through it, and a null collection at either
        /// level yields an empty list rather than null.
        /// </summary>
        protected override string GenerateResponseContentFromXmlMessage(CdsDeclarationErrorNotificationInternalPayload from)
        {
            try
            {
                var message = new cdsDeclarationErrorNotification
                                  {
                                      lrn = from.LocalReferenceNumber,
                                      acceptedMrn = from.AcceptedMovementReferenceNumber,
                                      errorMrn = from.ErrorMovementReferenceNumber,
                                      errors = new List<cdsDeclarationErrorNotificationError>(),
                                  };
                if (from.CdsDeclarationErrors != null)
                {
                    foreach (var error in from.CdsDeclarationErrors)
                    {
                        var messageError = new cdsDeclarationErrorNotificationError
                        {
                            message = error.ErrorMessage,
                            additionalInformation = new List<cdsDeclarationErrorNotificationErrorGroup>()
                        };

                        if (error.AdditionalInformation != null)
                        {
                            foreach (var additionalInformation in error.AdditionalInformation)
                            {
                                var group = new cdsDeclarationErrorNotificationErrorGroup
                                {
                                    number = additionalInformation.GroupNumber.ToString(),
                                    details = additionalInformation.ErrorAdditionalInformation,
                                };

                                messageError.additionalInformation.Add(group);
                            }
                        }

                        message.errors.Add(messageError);
                    }
                }

                var serializer = new XmlSerialization();
                return serializer.SerializeObjectToXml(message);
            }
            catch (Exception e)
            {
                // Logs the exception and rethrows it with its stack trace intact.
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }
    }
}
