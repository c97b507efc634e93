/*
 * Describes one declaration as held in JobDataPoco.Declarations: three optional ids, type and
 * mode, reference numbers, parties, dates, attached documents and per-item parties, plus two
 * import and export flags.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class DeclarationDataPoco
    {
        public Guid? DeclarationId { get; set; }
        public Guid? CdsDeclarationId { get; set; }
        public Guid? CdsOfflineImportDeclarationId { get; set; }
        public string Type { get; set; }
        public string Mode { get; set; }
        public string DeclarationUcr { get; set; }
        public string MasterUcr { get; set; }
        public string TraderReference { get; set; }
        /// <summary>
        /// Nullable, so a missing acceptance or entry date stays null, while CreatedOn falls back
        /// to DateTime.MinValue.
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }
        public string EntryDetails { get; set; }
        public DateTime? EntryDate { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string Consignee { get; set; }
        public string Consignor { get; set; }

        public DateTime CreatedOn { get; set; }

        public IList<DocumentMetaData> Documents { get; set; }
        public IList<DeclarationItemDataPoco> Items { get; set; }

        /// <summary>
        /// These are separate bools, so nothing here stops both from being true or both from being
        /// false.
        /// </summary>
        public bool IsCdsImport { get; set; }
        public bool IsCdsExport { get; set; }
    }
}
