/*
 * Fills a UKCINV EAC message from an export association. Populate runs the type guards, and
 * PopulateMessage then copies the master UCR, the declaration UCR and its part number into the
 * message's reference segments.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common;
using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Export;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

namespace CYRETIX.Sequoia.Mpe.Exports.MessagePopulators
{
    public class UkcinvEacMessagePopulator : IEdiMessagePopulator
    {
        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<UkcinvEacMessage> (ediMessage);
            Guard.Check.ValidSequoiaEntity<IExportAssociation>(sequoiaEntity);

            PopulateMessage(ediMessage as UkcinvEacMessage, sequoiaEntity as IExportAssociation);
        }

        private void PopulateMessage(UkcinvEacMessage ukcinvEacMessage, IExportAssociation exportAssociation)
        {
            // A null or empty Mucr leaves the master UCR reference with whatever value the message
            // already had.
            if (!String.IsNullOrEmpty(exportAssociation.Mucr))
            {
                ukcinvEacMessage.RffMasterUcr.Ucr = exportAssociation.Mucr;
            }
            // The declaration UCR is copied even when null; only the part number is guarded.
            ukcinvEacMessage.RffUcr.Ucr = exportAssociation.DeclarationUcr;
            if (!String.IsNullOrEmpty(exportAssociation.DeclarationUcrPart))
            {
                ukcinvEacMessage.RffUcr.PartNumber = exportAssociation.DeclarationUcrPart;
            }
        }
    }
}
