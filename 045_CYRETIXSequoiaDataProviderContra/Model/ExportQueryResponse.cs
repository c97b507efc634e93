/*
 * Declares the result of an export query, built from three nested types. The response holds the
 * queried DUCR or MUCR, its parent MUCR, and child lists of both kinds. Each DUCR and MUCR record
 * gives its own UCR, its parent as a string, and route and status text.
 */
using System.Collections.Generic;


namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IExportQueryResponseData
    {
        IExportQueriedDucrData QueriedDucr { get; set; }
        IExportQueriedMucrData QueriedMucr { get; set; }
        /// <summary>
        /// The parent is a full MUCR object here, while each queried record holds its parent only
        /// as a UCR string.
        /// </summary>
        IExportQueriedMucrData ParentMucr { get; set; }
        List<IExportQueriedMucrData> ChildMucrList { get; set; }
        List<IExportQueriedDucrData> ChildDucrList { get; set; }
    }

    public interface IExportQueriedDucrData
    {
        string Ucr { get; set; }
        string ParentMucr { get; set; }
        string DeclarationId { get; set; }
        string RouteOfEntry { get; set; }
        string StatusOfEntry { get; set; }
        /// <summary>
        /// Nullable, so an unreported package total differs from zero.
        /// </summary>
        int? TotalPackages { get; set; }
    }

    public interface IExportQueriedMucrData
    {
        string Ucr { get; set; }
        string ParentMucr { get; set; }
        string RouteOfEntry { get; set; }
        string StatusOfEntry { get; set; }
        /// <summary>
        /// Plain bool that always holds a value.
        /// </summary>
        bool Shut { get; set; }
    }
}
