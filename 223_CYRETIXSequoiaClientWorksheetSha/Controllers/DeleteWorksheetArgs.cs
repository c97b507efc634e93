/*
 * Names the worksheet to delete, either by its reference string or by its entity identifier.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.WorksheetShared.Controllers
{
    public class DeleteWorksheetArgs
    {
        public string WorksheetReference { get; private set; }
        public IEntityIdentifier WorksheetIdentifier { get; private set; }

        /// <summary>
        /// Each constructor sets one property and leaves the other null, so consumers must check
        /// which one is present.
        /// </summary>
        public DeleteWorksheetArgs(string worksheetReference)
        {
            WorksheetReference = worksheetReference;
        }

        public DeleteWorksheetArgs(IEntityIdentifier worksheetIdentifier)
        {
            WorksheetIdentifier = worksheetIdentifier;
        }
    }
}
