/*
 * Contract for filling an EDI message from a business object.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.EdiMessages.Populators
{
    public interface IMessagePopulator
    {
        void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject);
    }
}
