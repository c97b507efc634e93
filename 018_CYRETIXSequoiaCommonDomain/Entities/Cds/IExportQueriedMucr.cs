/*
 * Declares one queried Mucr entry with Ucr, parent, route and status strings, and a Shut flag held
 * as a plain bool.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IExportQueriedMucr: ISequoiaEntity, IUniqueIdentifier
    {
        string Ucr { get; set; }
        string ParentMucr { get; set; }
        string RouteOfEntry { get; set; }
        string StatusOfEntry { get; set; }
        bool Shut { get; set; }
    }
}
