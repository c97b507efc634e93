/*
 * Assembles a query result with slots for the queried Ducr and Mucr, a parent Mucr, and child
 * lists of both kinds.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface IExportQueryResponse: ISequoiaEntity, IUniqueIdentifier
    {
        IExportQueriedDucr QueriedDucr { get; set; }
        IExportQueriedMucr QueriedMucr { get; set; }
        /// <summary>
        /// ParentMucr reuses the Mucr shape, so it carries its own ParentMucr string too.
        /// </summary>
        IExportQueriedMucr ParentMucr { get; set; }
        List<IExportQueriedMucr> ChildMucrList { get; set; }
        List<IExportQueriedDucr> ChildDucrList { get; set; }
    }
}
