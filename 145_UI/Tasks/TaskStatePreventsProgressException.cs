/*
 * Plain exception type that offers only a parameterless constructor and a constructor taking a
 * message.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System;

    internal class TaskStatePreventsProgressException : Exception
    {
        public TaskStatePreventsProgressException()
        {
        }

        public TaskStatePreventsProgressException(string message)
            : base(message)
        {
        }
    }
}
