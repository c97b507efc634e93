using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification
{
    /// <summary>
    /// IToastNotificationCreatorFactory
    /// </summary>
    public interface IToastNotificationCreatorFactory
    {
        /// <summary>
        /// Gets the processor.
        /// </summary>
        /// <param name="cdsDeclarationStatusId">The CDS declaration status identifier.</param>
        /// <returns></returns>
        IToastNotificationCreator GetProcessor(Guid cdsDeclarationStatusId);
    }
}
