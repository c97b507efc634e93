using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using global::CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;

    public interface ISaveErrorMessage
    {
        IAlertMessage AlertMessage { get; set; }

        /// <summary>
        /// Determines whether this instance can handle the exception.
        /// </summary>
        /// <param name="exceptionMessage">The exception message.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can handle the exception message, otherwise, <c>false</c>.
        /// </returns>
        bool CanProvideMessageForException(Exception exceptionMessage);
    }
}
