/*
 * Local detail row for a safety and security declaration: id, references, consignor and consignee
 * names, and optional status code and time.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class SafetyAndSecurityDeclarationLocalDetail
    {
        public Guid Id { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public string ConsignorName { get; set; }

        public string ConsigneeName { get; set; }

        /// <summary>
        /// Both status fields are nullable and can be absent.
        /// </summary>
        public int? StatusCode { get; set; }

        public DateTime? StatusDateTime { get; set; }
    }
}
