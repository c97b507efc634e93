/*
 * Lists one offline declaration's Guid, type, UCR, reference numbers and acceptance date, which is
 * nullable.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class CdsOfflineDeclarationInformation
    {
        public Guid DeclarationId { get; set; }

        public string DeclarationType { get; set; }

        public string DeclarationUcr { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string LocalReferenceNumber { get; set; }

        public DateTime? AcceptanceDate { get; set; }
    }
}
