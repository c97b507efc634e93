/*
 * Fills the consignment reference fields of a CUSDEC DEC message from a GB declaration identifier
 * instead of a business object. Populate checks the message type, requires the entity to implement
 * IGbDeclarationIdentifier, and then PopulateSegments copies the declaration UCR and its part into
 * the RFF consignment reference segment.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    using System;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

    public class CusdecDecForImportsPopulator : IEdiMessagePopulator
    {
        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<CusdecDecMessage>(ediMessage);
            var declarationIdentifier = sequoiaEntity as IGbDeclarationIdentifier;
            // A null entity and one of another type both fail this as-cast, so either ends in the
            // exception and the message is left unwritten.
            if (declarationIdentifier == null)
            {
                throw new InvalidOperationException("Expected IGbDeclarationIdentifier to be passed in");
            }
            PopulateSegments((CusdecDecMessage)ediMessage, declarationIdentifier);
        }

        private static void PopulateSegments(CusdecDecMessage cusdecDecMessage, IGbDeclarationIdentifier declarationIdentifier)
        {
            cusdecDecMessage.RffConsignmentReferenceSegment.ConsignmentReference = declarationIdentifier.DeclarationUcr;
            cusdecDecMessage.RffConsignmentReferenceSegment.DeclarationUcrPart = declarationIdentifier.DeclarationUcrPart;
        }
    }
}
