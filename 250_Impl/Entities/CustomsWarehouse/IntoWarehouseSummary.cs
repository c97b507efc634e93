/*
 * Summarises how goods entered the warehouse: declaration type, procedure code, premises code, the
 * owning job, and whether the entry was offline or a CDS declaration.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class IntoWarehouseSummary : IIntoWarehouseSummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string DeclarationType { get; set; }
        public bool IsOffline { get; set; }
        public string CpcCode { get; set; }
        public string WarehousePremisesCode { get; set; }
        /// <summary>
        /// Non-nullable, so a summary with no job set carries Guid.Empty.
        /// </summary>
        public Guid JobHeaderId { get; set; }
        public bool IsCdsDeclaration { get; set; }
    }
}
