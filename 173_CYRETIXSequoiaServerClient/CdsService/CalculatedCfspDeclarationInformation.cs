/*
 * Mutable data holder for one declaration's type, reference numbers, statuses, dates and optional
 * job link; it has no behaviour of its own.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class CalculatedCfspDeclarationInformation
    {
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TaxPointDate { get; set; }

        public string DeclarationType { get; set; }

        public string CfspStatus { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string DeclarationUcr { get; set; }

        public string DeclarationUcrPartNumber { get; set; }

        public string CustomsStatus { get; set; }

        public string MovementReferenceNumber { get; set; }

        public DateTime AcceptanceDate { get; set; }

        public string FrontierMovementReferenceNumber { get; set; }

        public string JobReference { get; set; }

        /// <summary>
        /// Nullable, unlike the two dates, so a record may carry no job header id.
        /// </summary>
        public Guid? JobHeaderId { get; set; }
    }
}
