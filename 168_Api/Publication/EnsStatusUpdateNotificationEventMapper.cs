/*
 * Turns an ENS declaration-updated internal payload into an XML notification string by overriding
 * the base class's content-generation method. The payload's fields and external references are
 * copied into an ensDeclarationUpdateNotification, which is serialized and then checked against
 * the EnsDeclarationUpdateNotification.xsd schema by the validator supplied at construction. Any
 * schema finding stops the event with an XmlSchemaValidationException. Every exception is logged
 * and rethrown unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Services;
using IXmlDocumentValidator = CYRETIX.Sequoia.Api.Services.IXmlDocumentValidator;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class EnsStatusUpdateNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<EnsDeclarationUpdatedEventInternalPayload>
    {
        /// <summary>
        /// One logger is shared by all instances, and its category comes from the declaring type
        /// found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlDocumentValidator m_XmlDocumentValidator;

        public EnsStatusUpdateNotificationEventMapper(IXmlDocumentValidator xmlDocumentValidator)
        {
            m_XmlDocumentValidator = xmlDocumentValidator;
        }

        protected override string GenerateResponseContentFromXmlMessage(EnsDeclarationUpdatedEventInternalPayload ensDeclarationUpdatedEventInternalPayload)
        {
            try
            {
                // jobReference is trimmed, and a null value stays null because of the ?. operator.
                // externalReferences is null when the payload has none.
                var ensDeclaration = new ensDeclarationUpdateNotification
                {
                    localReferenceNumber = ensDeclarationUpdatedEventInternalPayload.LocalReferenceNumber,
                    movementReferenceNumber = ensDeclarationUpdatedEventInternalPayload.MovementReferenceNumber,
                    status = ensDeclarationUpdatedEventInternalPayload.Status,
                    statusDateTime = ensDeclarationUpdatedEventInternalPayload.StatusDateTime,
                    traderReference = ensDeclarationUpdatedEventInternalPayload.TraderReference,
                    jobReference = ensDeclarationUpdatedEventInternalPayload.JobReference?.Trim(),
                    externalReferences = GetExternalReferences(ensDeclarationUpdatedEventInternalPayload.ExternalReferences)
                };
                
                // The payload is logged before serialization, so it appears in the debug log even
                // when serialization or validation then fails.
                Logger.Debug(x => x.Message("Outputting EnsDeclarationUpdatedEventInternalPayload:  [{0}]", ensDeclarationUpdatedEventInternalPayload));
                var xmlContent = new XmlSerialization().SerializeObjectToXml(ensDeclaration);

                // ValidateXml yields a sequence of findings, and a single entry rejects the whole
                // event. This means XML that fails the schema is never returned.
                if (m_XmlDocumentValidator.ValidateXml(xmlContent, "EnsDeclarationUpdateNotification.xsd").Any())
                {
                    throw new System.Xml.Schema.XmlSchemaValidationException("The event payload does not match the EnsDeclarationUpdateNotification.xsd schema");
                }

                return xmlContent;
            }
            catch (System.Exception e)
            {
                // The bare throw keeps the original stack trace, so callers still receive the
                // validation exception or serializer error itself.
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }

        private List<ensDeclarationUpdateNotificationExternalReference> GetExternalReferences(
            List<EnsDeclarationUpdatedEventInternalPayload.ExternalJobReference> externalReferences)
        {
            // Null and empty lists both become null rather than an empty list, so the notification
            // carries no external reference collection at all.
            if (externalReferences == null || !externalReferences.Any())
            {
                return null;
            }

            // References map one to one in their original order, with code and description copied
            // unchanged.
            return externalReferences.Select(externalJobReference => new ensDeclarationUpdateNotificationExternalReference
            {
                code = externalJobReference.Code,
                description = externalJobReference.Description
            }).ToList();
        }
    }
}
