/*
 * A plain data holder for IKnownProcess, made only of auto-properties with no logic. Any value is
 * stored as given, including null strings and an empty Guid.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.EventLogging
{
    public class KnownProcess : IKnownProcess
    {
        #region IKnownProcess Members

        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public Guid KnownProcessId { get; set; }
        public Guid OrganisationId { get; set; }
        public string OrganisationName { get; set; }
        public string MachineName { get; set; }
        public string ProcessName { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Starts as null because no constructor assigns it, so a caller must create the list
        /// before adding users.
        /// </summary>
        public IList<string> Users { get; set; }
        #endregion
    }
}
