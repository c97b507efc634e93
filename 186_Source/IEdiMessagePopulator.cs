/*
 * Contract for filling an EDI message from a Sequoia entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.EdiMessages.Populators
{
    public interface IEdiMessagePopulator
    {
        void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity);
    }
}
