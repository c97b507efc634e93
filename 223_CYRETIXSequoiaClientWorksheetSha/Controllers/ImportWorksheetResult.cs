/*
 * Returns the outcome of a worksheet import: either a list of error messages or the identifier of
 * the imported worksheet.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.WorksheetShared.Controllers
{
    public class ImportWorksheetResult
    {
        public IEntityIdentifier WorksheetIdentifier { get; private set; }
        public IList<string> Errors { get; private set; }

        /// <summary>
        /// Each constructor fills one property and leaves the other null, so a null identifier
        /// signals failure.
        /// </summary>
        public ImportWorksheetResult(IList<string> errors)
        {
            Errors = errors;
        }

        public ImportWorksheetResult(IEntityIdentifier worksheetIdentifier)
        {
            WorksheetIdentifier = worksheetIdentifier;
        }
    }
}
