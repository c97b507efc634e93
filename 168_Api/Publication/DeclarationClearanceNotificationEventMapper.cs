/*
 * Converts a clearance-notification payload into XML. It maps identifiers and references, the
 * entry and clearance times, and any external references, with no totals or item lines. A
 * declaration type that does not parse to the generated enum returns null, and any exception is
 * logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class DeclarationClearanceNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<DeclarationClearanceNotificationPayload>
    {
	    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		protected override string GenerateResponseContentFromXmlMessage(DeclarationClearanceNotificationPayload internalPayload)
		{
            try
            {
                declarationClearanceNotificationDeclarationType declarationType;
                // A null or unrecognised declaration type yields null rather than XML.
                if (!Enum.TryParse(internalPayload.DeclarationType, out declarationType))
                {
                    return null;
                }

                var declarationClearanceNotification = new declarationClearanceNotification
                {
                    declarationType = declarationType,
                    declarationUcr = internalPayload.DeclarationUcr,
                    ucrPartNumber = internalPayload.DeclarationUcrPart,
                    masterUcr = internalPayload.MasterUcr,
                    traderReference = internalPayload.TraderReference,
                    entryVersion = internalPayload.EntryVersion,
                    epu = internalPayload.EpuNumber,
                    entryNumber = internalPayload.EntryNumber,
                    ics = internalPayload.IcsCode,
                    jobReference = internalPayload.JobReference
                };

                // Each time is set along with its Specified flag only when the nullable source has
                // a value.
                if (internalPayload.EntryDateTime.HasValue)
                {
                    declarationClearanceNotification.entryDateTimeSpecified = true;
                    declarationClearanceNotification.entryDateTime = internalPayload.EntryDateTime.Value;
                }

                if (internalPayload.ClearanceDateTime.HasValue)
                {
                    declarationClearanceNotification.clearanceDateTimeSpecified = true;
                    declarationClearanceNotification.clearanceDateTime = internalPayload.ClearanceDateTime.Value;
                }

                // Here externalReferences is assigned only when the payload has at least one
                // entry. For a null or empty source it keeps whatever the generated object was
                // initialised with, unlike the acceptance and arrival mappers, which always create
                // a list.
                if (internalPayload.ExternalReferences != null && internalPayload.ExternalReferences.Any())
                {
                    declarationClearanceNotification.externalReferences = new List<declarationClearanceNotificationExternalJobReference>();
                    foreach (DeclarationClearanceNotificationPayload.ExternalJobReference externalReference in internalPayload.ExternalReferences)
                    {
                        // The description comes from the payload's Description property.
                        declarationClearanceNotification.externalReferences.Add(new declarationClearanceNotificationExternalJobReference { code = externalReference.Code, description = externalReference.Description });
                    }
                }

                return new XmlSerialization().SerializeObjectToXml(declarationClearanceNotification);
            }
            catch (Exception e)
            {
                // string.Format runs inside the lambda, so the exception text is built only when
                // the logger invokes it. The rethrow keeps the original stack trace.
                Logger.Error(x => x.Message(string.Format("Unexpected Exception thrown {0}", e)));
                throw;
            }
		}
    }
}
