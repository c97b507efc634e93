/*
 * Declares the base message detail view, which takes a message summary and an entity as its data.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage
{
    public interface IIcsMessageDetailView
    {
        void SetDataSource(IIcsMessageSummary dataSource, ISequoiaEntity sequoiaEntity);
    }
}
