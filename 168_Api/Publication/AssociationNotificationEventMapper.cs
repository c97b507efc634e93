/*
 * Maps an association event to one of two XML notifications, chosen by the first letter of its
 * association type. An associationNotification carries the master UCR; a
 * disassociationNotification does not. In both, success is true only when the error message list
 * is empty, and the errors themselves are copied across.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class AssociationNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<AssociationNotificationEvent>
    {
        protected override string GenerateResponseContentFromXmlMessage(AssociationNotificationEvent businessObject)
        {
            // A null or empty type cannot select a branch, so mapping fails and the base mapper
            // logs and rethrows.
            if (string.IsNullOrEmpty(businessObject.AssociationType))
            {
                throw new InvalidOperationException("Association type not specified");
            }

            // Any type starting with A or a, e.g. "A" or "assoc", takes the association branch.
            // Every other non-empty value, e.g. "D", falls through to disassociation.
            if (businessObject.AssociationType.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
            {
                var associationNotification = new associationNotification
                {
                    declarationUcr = businessObject.Ducr,
                    declarationUcrPartNumber = businessObject.DucrPart,
                    masterUcr = businessObject.Mucr,
                    success = !businessObject.ErrorMessages.Any(),
                    errors = businessObject.ErrorMessages
                };

                return Utilities.SerializeObjectToXml(associationNotification);
            }

            // Disassociation has no masterUcr to set.
            var disassociationNotification = new disassociationNotification
            {
                declarationUcr = businessObject.Ducr,
                declarationUcrPartNumber = businessObject.DucrPart,
                success = !businessObject.ErrorMessages.Any(),
                errors = businessObject.ErrorMessages
            };

            return Utilities.SerializeObjectToXml(disassociationNotification);
        }
    }
}
