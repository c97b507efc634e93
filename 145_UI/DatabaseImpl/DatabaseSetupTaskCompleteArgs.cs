/*
 * Holds a database setup task's success flag and any exception.
 */
using System;

namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    public class DatabaseSetupTaskCompleteArgs
    {
        public bool Successful { get; set; }
        public Exception Error { get; set; }
    }
}
