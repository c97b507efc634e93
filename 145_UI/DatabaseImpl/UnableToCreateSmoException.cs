/*
 * Signals that an SMO Server connection object could not be created; DatabaseBackup's GetSmoServer
 * throws it.
 */
using System;

namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    public class UnableToCreateSmoException : Exception
    {
        public UnableToCreateSmoException()
        {
        }

        public UnableToCreateSmoException(string message) : base(message)
        {
        }

        public UnableToCreateSmoException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
