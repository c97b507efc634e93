/*
 * Lists one unassigned declaration in summary form. It holds the key, the type, the party names as
 * plain strings rather than party objects, the reference numbers, a creation date and the status
 * as a string.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class UnassignedCdsDeclarationSummaryData : IUnassignedCdsDeclarationSummaryData
    {
        public Guid CdsDeclarationId { get; set; }
        public string DeclarationType { get; set; }
        public string Exporter { get; set; }
        public string Importer { get; set; }
        public string Consignee { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string MasterUcr { get; set; }
        public string TraderReference { get; set; }
        /// <summary>
        /// CreationDate is non-nullable, so it reads as the DateTime default when unset.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string DeclarationStatus { get; set; }
    }
}
