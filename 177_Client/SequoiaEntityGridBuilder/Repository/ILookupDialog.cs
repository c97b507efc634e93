/*
 * Declares a lookup dialog that raises QueryContent to ask for its content and takes an entity to
 * show through SetContents.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface ILookupDialog
    {
        void SetContents(ISequoiaEntity entity);

        event EventHandler<EventArgs> QueryContent;
    }
}
