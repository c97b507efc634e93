/*
 * Plain data holder pairing a declaration identifier with its local and trader reference numbers.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcDeclarationInformation
    {
        public Guid CtcDeclarationId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReferenceNumber { get; set; }
    }
}
