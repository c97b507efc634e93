/*
 * Declares one queried Ducr entry: its Ucr, parent Mucr, declaration id, route and status of entry
 * strings, and a nullable package total, so an absent count is null rather than zero.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IExportQueriedDucr: ISequoiaEntity, IUniqueIdentifier
    {
        string Ucr { get; set; }
        string ParentMucr { get; set; }
        string DeclarationId { get; set; }
        string RouteOfEntry { get; set; }
        string StatusOfEntry { get; set; }
        Nullable<int> TotalPackages { get; set; }
    }
}
