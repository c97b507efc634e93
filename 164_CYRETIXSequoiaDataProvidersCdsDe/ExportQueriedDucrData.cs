/*
 * Settable record of one queried UCR with its parent MUCR, declaration id, entry route and status,
 * and package total, exposed through the contracts-model interface.
 */
using IModelExportQueriedDucrData = CYRETIX.Sequoia.DataProvider.Contracts.Model.IExportQueriedDucrData;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    internal class ExportQueriedDucrData: IModelExportQueriedDucrData
    {
        public string Ucr { get; set; }
        public string ParentMucr { get; set; }
        public string DeclarationId { get; set; }
        public string RouteOfEntry { get; set; }
        public string StatusOfEntry { get; set; }
        /// <summary>
        /// Nullable, so a missing package count stays separate from zero.
        /// </summary>
        public int? TotalPackages { get; set; }
    }
}
