/*
 * Base message detail view that takes a message summary plus a Sequoia entity as its data source.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    public interface ICtcMessageDetailView
    {
        void SetDataSource(ICtcMessageSummary dataSource, ISequoiaEntity sequoiaEntity);
    }
}
