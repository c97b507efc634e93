using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators
{
    /// <summary>
    /// IToastNotificationCreator
    /// </summary>
    public interface IToastNotificationCreator
    {
        /// <summary>
        /// Creates the toast notification.
        /// </summary>
        /// <param name="cdsDeclaration">The CDS declaration.</param>
        /// <returns></returns>
        IToastNotification CreateToastNotification(ICdsDeclaration cdsDeclaration);
    }
}
