/*
 * Fills a UKCINV CST message from an export association by copying the association's Mucr into the
 * message's master UCR reference. Populate runs both guard checks before either cast.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Sequoia.Common.Domain.Entities.Export;

namespace CYRETIX.Sequoia.Mpe.Exports.MessagePopulators
{
    public class UkcinvCstMessagePopulator : IEdiMessagePopulator
    {
        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<UkcinvCstMessage>(ediMessage);
            Guard.Check.ValidSequoiaEntity<IExportAssociation>(sequoiaEntity);

            ((UkcinvCstMessage)ediMessage).RffMasterUcr.Ucr = ((IExportAssociation)sequoiaEntity).Mucr;
        }
    }
}
