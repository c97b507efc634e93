/*
 * Builds the XML for a declaration-updated notification. Status, status time and reference fields
 * are copied into a cdsDeclarationUpdatedNotification. External references are converted into
 * declarationUpdatedNotificationExternalJobReference entries, with an empty list when the payload
 * has none. The message is then serialized, and failures are logged and rethrown.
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

    public class CdsDeclarationUpdatedNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<CdsDeclarationUpdatedNotificationInternalPayload>
    {
        /// <summary>
        /// This per-type logger is resolved once via reflection on the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(CdsDeclarationUpdatedNotificationInternalPayload internalPayload)
        {
            try
            {
                // statusTime is assigned directly from StatusDateTime, with no Specified flag, and
                // the other fields are copied unchanged.
                var message = new cdsDeclarationUpdatedNotification
                                  {
                                      declarationStatus = internalPayload.DeclarationStatus,
                                      statusTime = internalPayload.StatusDateTime,
                                      lrn = internalPayload.LocalReferenceNumber,
                                      declarationUcr = internalPayload.DeclarationUcr,
                                      ucrPartNumber = internalPayload.DeclarationUcrPart,
                                      traderReference = internalPayload.TraderReference,
                                      mrn = internalPayload.MovementReferenceNumber,
                                      jobReference = internalPayload.JobReference,
                                  };
                
                // Creating the list before the null check ensures the message never carries a null
                // collection. Each Reference maps to description.
                message.externalReferences = new List<declarationUpdatedNotificationExternalJobReference>();
                if (internalPayload.ExternalReferences != null)
                {
                    foreach (var e in internalPayload.ExternalReferences)
                    {
                        message.externalReferences.Add(
                            new declarationUpdatedNotificationExternalJobReference
                                {
                                    code = e.Code,
                                    description = e.Reference
                                });
                    }
                }

                var serializer = new XmlSerialization();
                return serializer.SerializeObjectToXml(message);
            }
            catch (Exception e)
            {
                // Records the failure and rethrows it, so the caller receives the original
                // exception.
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }
    }
}
