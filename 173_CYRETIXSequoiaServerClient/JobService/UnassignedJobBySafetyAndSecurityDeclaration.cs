using System;

namespace CYRETIX.Sequoia.Server.Client.JobService
{
    /// <summary>
    /// A job that no safety and security declaration is linked to
    /// </summary>
    public class UnassignedJobBySafetyAndSecurityDeclaration
    {
        public Guid JobHeaderId { get; set; }

        public string JobReference { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string Customer { get; set; }

        public int? Packages { get; set; }

        public string Consignor { get; set; }

        public string Consignee { get; set; }
    }
}
