/*
 * Produces XML for a departure notification from its event payload. The declaration type is parsed
 * first, and a failure returns null. Identifiers, the MRN and EORIs are copied across, and the
 * entry, acceptance and departure dates are flagged only when present. Two lists are rebuilt:
 * external job references as code and description pairs, and external declaration references as
 * plain strings. Exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class DeclarationDepartureNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<DeclarationDepartureNotificationEventPayload>
	{
	    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		protected override string GenerateResponseContentFromXmlMessage(DeclarationDepartureNotificationEventPayload payload)
		{
            try
            {
                declarationDepartureNotificationDeclarationType declarationType;
                // The parse is case-sensitive, and null or an unknown name returns null
                // immediately.
                if (!Enum.TryParse(payload.DeclarationType, out declarationType)) return null;

                var declarationDepartureNotification = new declarationDepartureNotification
                {
                    declarationType = declarationType,
                    declarationUcr = payload.DeclarationUcr,
                    ucrPartNumber = payload.DeclarationUcrPartNumber,
                    masterUcr = payload.MasterUcr,
                    epu = payload.Epu,
                    entryNumber = payload.EntryNumber,
                    mrn = payload.MovementRreferenceNumber,
                    consignorEori = payload.ConsignorEori,
                    consigneeEori = payload.ConsigneeEori,
                    jobReference = payload.JobReference,
                    traderReference = payload.TraderReference
                };

                // DateOfEntry supplies the entry date. As with the other two dates, the Specified
                // flag is set only alongside a value, so a null date leaves both untouched.
                if (payload.DateOfEntry.HasValue)
                {
                    declarationDepartureNotification.entryDateTimeSpecified = true;
                    declarationDepartureNotification.entryDateTime = payload.DateOfEntry.Value;
                }

                if (payload.AcceptanceDate.HasValue)
                {
                    declarationDepartureNotification.acceptanceDateTimeSpecified = true;
                    declarationDepartureNotification.acceptanceDateTime = payload.AcceptanceDate.Value;
                }

                if (payload.DepartureDate.HasValue)
                {
                    declarationDepartureNotification.departureDateTimeSpecified = true;
                    declarationDepartureNotification.departureDateTime = payload.DepartureDate.Value;
                }

                // Both lists are created before the source is checked, so the notification always
                // carries them, possibly empty.
                declarationDepartureNotification.externalJobReferences = new List<declarationDepartureNotificationExternalJobReference>();
                if (payload.ExternalJobReferences != null)
                {
                    foreach (ExternalJobReference externalJobReference in payload.ExternalJobReferences)
                    {
                        // The job reference's Type fills code and its Reference fills description.
                        declarationDepartureNotification.externalJobReferences.Add(new declarationDepartureNotificationExternalJobReference
                        {
                            code = externalJobReference.Type,
                            description = externalJobReference.Reference
                        });
                    }
                }

                declarationDepartureNotification.externalDeclarationReferences = new List<string>();
                if (payload.ExternalDeclarationReferences != null)
                {
                    // Strings are copied in source order, one per entry, with null or duplicate
                    // entries carried across as they are.
                    foreach (string externalDeclarationReference in payload.ExternalDeclarationReferences)
                    {
                        declarationDepartureNotification.externalDeclarationReferences.Add(externalDeclarationReference);
                    }
                }

                return new XmlSerialization().SerializeObjectToXml(declarationDepartureNotification);
            }
            catch (Exception e)
            {
                // The message is formatted inside the deferred lambda, then the original exception
                // is rethrown.
                Logger.Error(x => x.Message(string.Format("Unexpected Exception thrown {0}", e)));
                throw;
            }
		}
    }
}
