/*
 * Configuration that always reports transaction logging as switched off; asking it for a
 * connection string throws NotImplementedException.
 */
using System;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public class DisabledTransactionLoggingConfiguration : ITransactionLoggingConfiguration
    {
        public bool Enabled
        {
            get { return false; }
        }

        public String ConnectionString
        {
            get { throw new NotImplementedException(); }
        }
    }
}
