/*
 * Groups worksheet rows under one item number, so several rows can share an item.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet
{
    public interface IOrganisedCdsWorksheetItem : ISequoiaEntity, IUniqueIdentifier
    {
        int ItemNumber { get; set; }
        IList<ICdsWorksheetRow> Rows { get; set; }
    }
}
