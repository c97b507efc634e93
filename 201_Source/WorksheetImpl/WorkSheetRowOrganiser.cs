/*
 * Groups worksheet rows that share a declaration item hash, giving each row flagged KeepSeparate a
 * group of its own.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.WorksheetService.WorksheetImpl;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.WorksheetService.WorksheetImpl
{
    public class WorkSheetRowOrganiser
    {
        public IList<IList<IWorksheetRow>> Organise(IList<IOrganisableWorksheetRow> worksheetRowsToOrganise)
        {
            // Also true for an empty input, which yields an empty list; here groups keep input
            // order, below they follow hash order.
            if (worksheetRowsToOrganise.All(x => x.KeepSeparate))
            {
                return
                    worksheetRowsToOrganise.Select(
                        x => (IList<IWorksheetRow>) new List<IWorksheetRow> {x.WorksheetRow}).ToList();
            }

            // Sorting puts equal hashes side by side with false before true, so a hash's shared
            // group forms before its separate rows; e.g. A(false), A(true), A(false) give [A, A]
            // then [A].
            IOrganisableWorksheetRow[] orderedWorksheetRows =
                worksheetRowsToOrganise.OrderBy(x => x.WorksheetRow.GetDeclarationItemHash()).ThenBy(x => x.KeepSeparate)
                    .ToArray();

            IList<IList<IWorksheetRow>> organisedWorksheetRows = new List<IList<IWorksheetRow>>();

            IList<IWorksheetRow> currentList = null;

            int currentHash = 0;

            foreach (IOrganisableWorksheetRow organisableWorksheetRow in orderedWorksheetRows)
            {
                // A separate row also sets currentHash, which is harmless because after sorting
                // only another separate row or a new hash can follow it.
                if (organisableWorksheetRow.KeepSeparate ||
                    organisableWorksheetRow.WorksheetRow.GetDeclarationItemHash() != currentHash)
                {
                    currentList = new List<IWorksheetRow>();
                    organisedWorksheetRows.Add(currentList);
                    currentHash = organisableWorksheetRow.WorksheetRow.GetDeclarationItemHash();
                }
                currentList.Add(organisableWorksheetRow.WorksheetRow);
            }
            return organisedWorksheetRows;
        }

    }
}
