using System;

namespace CYRETIX.Sequoia.LicenceService.LoginManager
{
    /// <summary>
    /// Thrown by <see cref="LoginManager.Login"/> when the Sequoia licence names no maximum of concurrent users: nobody may log in then.
    /// </summary>
    public class LicenseDoesNotContainMaximumConcurrentUserValueException : Exception
    {
        public LicenseDoesNotContainMaximumConcurrentUserValueException(string message)
            : base(message)
        {
        }
    }
}
