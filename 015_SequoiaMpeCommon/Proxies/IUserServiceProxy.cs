using System;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Mpe.Common.Proxies
{
    public interface IUserServiceProxy
    {
        /// <summary>
        /// Gets the quanebex user info.
        /// </summary>
        /// <param name="userId">The user id.</param>
        IQuanebexUserInformation GetQuanebexUserInformation(Guid userId);

    }
}
